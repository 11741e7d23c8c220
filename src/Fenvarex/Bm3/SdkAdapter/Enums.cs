/*
 * Declares the numeric settings vocabulary for effect nodes: node and emitter kinds,
 * parent-influence and animation modes, blending, depth test, texture sampling and animation,
 * field and collision options, and resource kinds. Each real member carries an Enum attribute with
 * a label string and a name string. Each enum ends with an unattributed _MAX member whose value
 * equals the number of real members, so valid values run from 0 to _MAX minus 1. The numbers are
 * what the types hold, so moving or inserting members changes the meaning of existing values.
 */
using System;

using Fenvarex.Bm3.General;

namespace Fenvarex.Bm3.SdkAdapter
{
    /// <summary>
    /// Members 1 to 4 list the emitters in the same order as EmitterTypeConst but one higher; for
    /// example, EmitterModel is 3 here and Model is 2 there.
    /// </summary>
    public enum NodeTypeConst {
        [Enum("コントール - ヌル","ControlNull")]			ControlNull				= 0,	// コントローラ タイプ
        [Enum("エミッタ - クアッド","EmitterQuad")]			EmitterQuad				= 1,	// クアッド エミッタ タイプ
        [Enum("エミッタ - パーティクル","EmitterParticle")]		EmitterParticle			= 2,	// パーティクル エミッタ タイプ
        [Enum("エミッタ - モデル","EmitterModel")]			EmitterModel			= 3,	// メッシュ モデル エミッタ タイプ
        [Enum("エミッタ - ストライプ","EmitterStripe")]		EmitterStripe			= 4,	// ストライプ エミッタ タイプ
        /// <summary>
        /// ControlXXX, EmitterXXX and FieldXXX sit after the concrete kinds of their groups, so no
        /// group is one plain range: emitters are 1 to 4 and fields 7 to 11, with 5, 6 and 12 used
        /// by these entries.
        /// </summary>
        [Enum("コントロール","ControlXXX")]					ControlXXX				= 5,	// エミッタ タイプ
        [Enum("エミッタ","EmitterXXX")]					EmitterXXX				= 6,	// 定義自体に意味無し。段階パラメータ用に定義。
        [Enum("フィールド - 重力","FieldGravity")]			FieldGravity			= 7,	// フィールド 重力 タイプ
        [Enum("フィールド - 風","FieldWind")]				FieldWind				= 8,	// フィールド 风 タイプ
        [Enum("フィールド - 引力-斥力","FieldRadialpower")]	FieldRadialpower		= 9,	// フィールド 引力-斥力 タイプ
        [Enum("フィールド - 減速","FieldDeceleration")]		FieldDeceleration		= 10,	// フィールド 减速 タイプ
        [Enum("フィールド - コリジョン","FieldCollision")]	FieldCollision			= 11,	// フィールド コリジョン タイプ
        [Enum("フィールド","FieldXXX")]						FieldXXX				= 12,	// 定義自体に意味無し。段階パラメータ用に定義。
        /// <summary>
        /// Equals the count of members 0 to 12 and, like every _MAX member in this file, has no
        /// Enum attribute.
        /// </summary>
        NodeTypeConst_MAX = 13,
    }

    public enum GenerateTypeConst {
        [Enum("固定","Constant")]	Constant	= 0,
        [Enum("タイミング","Timing")]	Timing	= 1,
        GenerateTypeConst_MAX = 2,
    };

    /// <summary>
    /// Cube and Sphere are 1 and 2 here but 3 and 1 in FieldCollisionShapeTypeConst, so a shape
    /// value cannot be carried from one of these enums to the other.
    /// </summary>
    public enum GenerateShapeTypeConst {
        [Enum("点","Point")]	Point	= 0,
        [Enum("立方体","Cube")]	Cube	= 1,
        [Enum("球","Sphere")]	Sphere	= 2,
        [Enum("円柱","Cylinder")]	Cylinder	= 3,
        GenerateShapeTypeConst_MAX = 4,
    };

    /// <summary>
    /// Off is 0 here and in RotateParentNodeInfluenceTypeConst, so a zero-initialized field of
    /// either type is Off.
    /// </summary>
    public enum ScaleParentNodeInfluenceTypeConst {
        [Enum("受けない","Off")]	Off	= 0,
        [Enum("受ける","On")]	On	= 1,
        [Enum("生成時のみ受ける","OnGenerateTime")]	OnGenerateTime	= 2,
        ScaleParentNodeInfluenceTypeConst_MAX = 3,
    };

    public enum RotateParentNodeInfluenceTypeConst {
        [Enum("受けない","Off")]	Off	= 0,
        [Enum("受ける","On")]	On	= 1,
        [Enum("生成時のみ受ける","OnGenerateTime")]	OnGenerateTime	= 2,
        RotateParentNodeInfluenceTypeConst_MAX = 3,
    };

    /// <summary>
    /// Has no Off member, so 0 means On here while it means Off in the scale and rotate variants,
    /// and OnGenerateTime is 1 here but 2 there.
    /// </summary>
    public enum TranslateParentNodeInfluenceTypeConst {
        [Enum("受ける","On")]	On	= 0,
        [Enum("生成時のみ受ける","OnGenerateTime")]	OnGenerateTime	= 1,
        TranslateParentNodeInfluenceTypeConst_MAX = 2,
    };

    /// <summary>
    /// Life is 0 and therefore the zero default; AllChildExpired is the only other choice.
    /// </summary>
    public enum ExpirationTypeConst {
        [Enum("寿命","Life")]	Life	= 0,
        [Enum("すべての子が消滅","AllChildExpired")]	AllChildExpired	= 1,
        ExpirationTypeConst_MAX = 2,
    };


    /// <summary>
    /// Values rise from Constant 0 through Linear and Spline to BreakSpline 3, with _MAX 4.
    /// </summary>
    public enum KeyframeTypeConst {
        [Enum("固定","Constant")]	Constant	= 0,
        [Enum("リニア","Linear")]	Linear		= 1,
        [Enum("スプライン","Spline")]	Spline	= 2,
        [Enum("折れるスプライン","BreakSpline")]	BreakSpline	= 3,
        KeyframeTypeConst_MAX = 4,
    };

    public enum RandomSeedTypeConst {
        [Enum("ルートノード","RootNode")]	RootNode			= 0, //!< ルートノードのランダムシードを使用。
        [Enum("ルートノード種指定","RootNodeSeedAssign")]	RootNodeSeedAssign	= 1, //!< ルートノードの種数を参考にこのノードのシードとして計算。デフォルトはルートノードのシード。
        RandomSeedTypeConst_MAX = 2,
    };

    /// <summary>
    /// Opacity is 0 and therefore the zero default of a draw phase field.
    /// </summary>
    public enum DrawPhaseTypeConst {
        [Enum("不透明","Opacity")]			Opacity			= 0,
        [Enum("半透明","Translucence")]		Translucence	= 1,
        DrawPhaseTypeConst_MAX = 2,
    };

    /// <summary>
    /// Non is 0, so a zero-initialized blend field selects the first formula listed, and _MAX 7
    /// counts the seven formulas.
    /// </summary>
    public enum BlendTypeConst {
        [Enum("なし","Non")]			Non					= 0, //!< 1.0 * D + 0.0 * S
        [Enum("透過","Semitrans")]		Semitrans			= 1, //!< Alpaha * D + (1-Alpha) * S
        [Enum("透過加算","SemiAdd")]	SemiAdd				= 2, //!< Alpha * N + S
        [Enum("透過減算","SemiSub")]	SemiSub				= 3, //!< (1-Alpha) * D - S
        [Enum("加算","Add")]			Add					= 4, //!< 1.0 * D + S
        [Enum("減算","Sub")]			Sub					= 5, //!< 1.0 * D - S
        [Enum("反転","Reverse")]		Reverse				= 6, //!< (1-D) * S
        BlendTypeConst_MAX = 7,
    };

    /// <summary>
    /// Here the label string equals the name string for every member, and the values follow this
    /// list's own order, from Less 0 to Always 7.
    /// </summary>
    public enum DepthTestTypeConst {
        [Enum("Less","Less")]				Less			= 0,
        [Enum("LessEqual","LessEqual")]		LessEqual		= 1,
        [Enum("Greater","Greater")]			Greater			= 2,
        [Enum("GreaterEqual","GreaterEqual")]		GreaterEqual	= 3,
        [Enum("Equal","Equal")]				Equal			= 4,
        [Enum("NotEqual","NotEqual")]			NotEqual		= 5,
        [Enum("Never","Never")]				Never			= 6,
        [Enum("Always","Always")]			Always			= 7,
        DepthTestTypeConst_MAX = 8,
    };

    /// <summary>
    /// Nearest is 0 and therefore the zero default.
    /// </summary>
    public enum TextureFilterTypeConst {
        [Enum("Nearest","Nearest")]	Nearest		= 0, //!< ニアレストネイバー
        [Enum("Linear","Linear")]	Linear		= 1, //!< バイリニア
        TextureFilterTypeConst_MAX = 2,
    };

    /// <summary>
    /// Clamp is 0 and therefore the zero default; Repeat and Mirror follow as 1 and 2.
    /// </summary>
    public enum TextureAddressTypeConst {
        [Enum("クランプ","Clamp")]		Clamp		= 0, //!< クランプ
        [Enum("リピート","Repeat")]		Repeat		= 1, //!< リピート
        [Enum("ミラー","Mirror")]		Mirror		= 2, //!< ミラー
        TextureAddressTypeConst_MAX = 3,
    };

    /// <summary>
    /// Directional is 2 here and in StripeTypeConst but 3 in QuadTypeConst, where Polyline takes 2,
    /// so these per-emitter values are not interchangeable.
    /// </summary>
    public enum ModelTypeConst {
        [Enum("ビルボード","Billboard")]
                Billboard	= 0,
        [Enum("標準","Standard")]
                Standard 	= 1,
        [Enum("ディレクショナル","Directional")]
                Directional	= 2,
        ModelTypeConst_MAX = 3,
    };

    /// <summary>
    /// The field enums without explicit values are numbered by position from 0, so here Infinit is
    /// 0, Constant 1, Curve 2 and _MAX 3, and inserting a member shifts every later value.
    /// </summary>
    public enum FieldAreaTypeConst {
        [Enum("無限","Infinit")]	Infinit,	//!< 有効性フィールド種類 無限
        [Enum("固定","Constant")]	Constant,	//!< 有効性フィールド種類 固定
        [Enum("カーブ","Curve")]	Curve,		//!< 有効性フィールド種類 カーブ
        FieldAreaTypeConst_MAX,
    };

    /// <summary>
    /// Constant 0 and Curve 1 with _MAX 2 is the shared layout of this enum, the direction and
    /// position field enums, the collision position, size and slope enums, ColorTypeConst and
    /// BlendAlphaTypeConst.
    /// </summary>
    public enum FieldMagnitudeTypeConst {
        [Enum("固定","Constant")]	Constant,		//!< 大きさフィールド種類 固定
        [Enum("カーブ","Curve")]	Curve,		//!< 大きさフィールド種類 カーブ
        FieldMagnitudeTypeConst_MAX,
    };

    public enum FieldDirectionTypeConst {
        [Enum("固定","Constant")]	Constant,		//!< 方向性フィールド種類 固定
        [Enum("カーブ","Curve")]	Curve,		//!< 方向性フィールド種類 カーブ
        FieldDirectionTypeConst_MAX,
    };

    public enum FieldPositionTypeConst {
        [Enum("固定","Constant")]	Constant,		//!< 位置フィールド種類 固定
        [Enum("カーブ","Curve")]	Curve,		//!< 位置フィールド種類 カーブ
        FieldPositionTypeConst_MAX,
    };

    /// <summary>
    /// Implicit numbering gives PlaneXY 0, PlaneYZ 1 and PlaneZX 2.
    /// </summary>
    public enum FieldPlaneTypeConst {
        [Enum("XY平面","PlaneXY")]	PlaneXY,	//!< 平面の面 XY平面
        [Enum("YZ平面","PlaneYZ")]	PlaneYZ,	//!< 平面の面 YZ平面
        [Enum("ZX平面","PlaneZX")]	PlaneZX,	//!< 平面の面 ZX平面
        FieldPlaneTypeConst_MAX,
    };

    public enum FieldPlaneShapeTypeConst {
        [Enum("無限","Infinit")]	Infinit,	//!< 平面の形 無限
        [Enum("円","Circle")]	Circle,		//!< 平面の形 円
        [Enum("矩形","Square")]	Square,		//!< 平面の形 矩形
        FieldPlaneShapeTypeConst_MAX,
    };

    /// <summary>
    /// Implicit numbering gives Plane 0, Sphere 1, Cylinder 2 and Cube 3.
    /// </summary>
    public enum FieldCollisionShapeTypeConst {
        [Enum("平面","Plane")]		Plane,		//!< ビジュアル形状 平面
        [Enum("球","Sphere")]			Sphere,		//!< ビジュアル形状 球
        [Enum("円柱","Cylinder")]		Cylinder,		//!< ビジュアル形状 円柱
        [Enum("立方体","Cube")]		Cube,		//!< ビジュアル形状 立方体
        FieldCollisionShapeTypeConst_MAX,
    };
    /// <summary>
    /// Members are written in descending value order, but their values are explicit, so Touch is
    /// still 0 and the zero default, _MAX 3 still counts all three, and rearranging the lines
    /// changes no value.
    /// </summary>
    public enum FieldJudgeTypeConst {
        [Enum("外側から接触","Outside")]	Outside	= 2,
        [Enum("内側から接触","Inside")]	Inside	= 1,
        [Enum("接触時","Touch")]	Touch	= 0,		    //!< 接触判定種類 接触時
        FieldJudgeTypeConst_MAX = 3,
    };

    public enum FieldCollisionPositionTypeConst {
        [Enum("固定","Constant")]			Constant,	//!< コリジョン位置固定
        [Enum("カーブ","Curve")]			Curve,		//!< コリジョン位置カーブ
        FieldCollisionPositionTypeConst_MAX,
    };

    public enum FieldCollisionSizeTypeConst {
        [Enum("固定","Constant")]			Constant,	//!< コリジョン大きさ固定
        [Enum("カーブ","Curve")]			Curve,		//!< コリジョン大きさカーブ
        FieldCollisionSizeTypeConst_MAX,
    };

    public enum FieldCollisionSlopeTypeConst {
        [Enum("固定","Constant")]			Constant,	//!< コリジョン傾き固定
        [Enum("カーブ","Curve")]			Curve,		//!< コリジョン傾きカーブ
        FieldCollisionSlopeTypeConst_MAX,
    };

    /// <summary>
    /// Undefined is 2 rather than 0, so a zero-initialized resource type reads as Texture, not as
    /// Undefined.
    /// </summary>
    public enum ResourceTypeConst {
        [Enum("テクスチャ","Texture")]		Texture		= 0,	//!< リソースデータ：テクスチャ種類
        [Enum("モデル","Model")]		Model		= 1,	//!< リソースデータ：モデル種類
        [Enum("未定義","Undefined")]		Undefined	= 2,	//!< リソースデータ：未定義
        ResourceTypeConst_MAX = 3,
    };

    public enum ColorTypeConst {
        [Enum("固定","Constant")]			Constant	= 0,	// 定数: ノード固有の色
        [Enum("カーブ","Curve")]			Curve		= 1,	// カーブ: アニメーション
        ColorTypeConst_MAX = 2,
    };

    public enum BlendAlphaTypeConst {
        [Enum("固定","Constant")]			Constant	= 0,	// 定数: ノード固有のアルファ
        [Enum("カーブ","Curve")]			Curve		= 1,	// カーブ: アニメーションアルファ
        BlendAlphaTypeConst_MAX = 2,
    };

    /// <summary>
    /// Nothing is 0, so a zero-initialized field selects no texture animation.
    /// </summary>
    public enum TextureAnimationTypeConst {
        [Enum("なし","Nothing")]				Nothing			= 0,	//!< テクスチャアニメ：なし
        [Enum("クロップ","Crop")]			Crop			= 1,	//!< テクスチャアニメ：テクスチャ切り抜きアニメ
        [Enum("スクロール","Scroll")]			Scroll			= 2,	//!< テクスチャアニメ：テクスチャスクロールアニメ
        [Enum("パターン","Pattern")]			Pattern			= 3,	//!< テクスチャアニメ：テクスチャユーザパターンアニメ
        [Enum("変換","Transform")]			Transform		= 4,	//!< テクスチャアニメ：テクスチャ変換
        TextureAnimationTypeConst_MAX = 5,
    };

    /// <summary>
    /// The names start with an underscore because C# identifiers cannot begin with a digit, while
    /// the attribute strings keep forms such as 1 x 1. The value is a list position, not a cell
    /// count: _4x4 is 4 although 4 x 4 makes 16 cells, and _2x2 is 3 for 4 cells.
    /// </summary>
    public enum TextureCropAnimationTypeConst {
        [Enum("1 x 1","1 x 1")]				_1x1		= 0, // テクスチャ切りぬきアニメ：１×１
        [Enum("2 x 1","2 x 1")]				_2x1		= 1, // テクスチャ切りぬきアニメ：２×１
        [Enum("4 x 1","4 x 1")]				_4x1		= 2, // テクスチャ切りぬきアニメ：４×１
        [Enum("2 x 2","2 x 2")]				_2x2		= 3, // テクスチャ切りぬきアニメ：２×２
        [Enum("4 x 4","4 x 4")]				_4x4		= 4, // テクスチャ切りぬきアニメ：４×４
        TextureCropAnimationTypeConst_MAX = 5,
    };

    /// <summary>
    /// Shares Constant 0 and Curve 1 with the two-choice enums and adds Vertex as 2.
    /// </summary>
    public enum TransformTypeConst {
        [Enum("固定","Constant")]		Constant	= 0,	//!< 変換固定
        [Enum("カーブ","Curve")]		Curve	= 1,	//!< 変換カーブアニメ
        [Enum("頂点","Vertex")]		Vertex	= 2,	//!< 変換頂点アニメ
        TransformTypeConst_MAX = 3,
    };

    /// <summary>
    /// ScaleTypeConst, RotateTypeConst and TranslateTypeConst share one layout, Constant 0,
    /// NewtonDynamics 1, CurveValue 2 and CurveSpeed 3, so a value names the same mode in each, and
    /// editing one alone breaks that match.
    /// </summary>
    public enum ScaleTypeConst {
        [Enum("固定","Constant")]				Constant	= 0,	//!< 拡縮アニメ：有効な拡縮
        [Enum("ニュートンダイナミクス","NewtonDynamics")]		NewtonDynamics = 1,	//!< 拡縮アニメ：拡縮力
        [Enum("カーブ - 値","CurveValue")]	CurveValue		= 2,	//!< 拡縮アニメ：拡縮カーブ
        [Enum("カーブ - 速度","CurveSpeed")]	CurveSpeed		= 3,	//!< 拡縮アニメ：速度から増減
        ScaleTypeConst_MAX = 4,
    };

    public enum RotateTypeConst {
        [Enum("固定","Constant")]			Constant		= 0, //!< 回転アニメ：有効な回転角度
        [Enum("ニュートンダイナミクス","NewtonDynamics")]		NewtonDynamics	= 1, //!< 回転アニメ：回転力
        [Enum("カーブ - 値","CurveValue")]		CurveValue		= 2, //!< 回転アニメ：回転カーブ
        [Enum("カーブ - 速度","CurveSpeed")]		CurveSpeed		= 3, //!< 回転アニメ：回転角度速度から回転変化力
        RotateTypeConst_MAX = 4,
    };
    public enum TranslateTypeConst {
        [Enum("固定","Constant")]			Constant		= 0, //!< 移動アニメ：有効な移動距離
        [Enum("ニュートンダイナミクス","NewtonDynamics")]		NewtonDynamics	= 1, //!< 移動アニメ：移動力
        [Enum("カーブ - 値","CurveValue")]		CurveValue		= 2, //!< 移動アニメ：移動カーブ
        [Enum("カーブ - 速度","CurveSpeed")]		CurveSpeed		= 3, //!< 移動アニメ：移動速度から移動変化力
        TranslateTypeConst_MAX = 4,
    };

    /// <summary>
    /// Quad to Stripe are 0 to 3, one less than the matching NodeTypeConst emitter members.
    /// </summary>
    public enum EmitterTypeConst {
        [Enum("クアッド","Quad")]		Quad		= 0, //!< エミッタ種類 クアッド
        [Enum("パーティクル","Particle")]	Particle	= 1, //!< エミッタ種類 パーティクル
        [Enum("モデル","Model")]		Model		= 2, //!< エミッタ種類 メッシュ
        [Enum("ストライプ","Stripe")]		Stripe		= 3, //!< エミッタ種類 ストライプ
        EmitterTypeConst_MAX = 4,
    };

    /// <summary>
    /// Radialpower and Deceleration are 1 and 2 here but 9 and 10 in NodeTypeConst, which also has
    /// wind and collision kinds absent from this enum, so no fixed offset links the two.
    /// </summary>
    public enum FieldTypeConst {
        [Enum("重力","Gravity")]				Gravity			= 0, //!< 力の基本ポリゴン種類 重力
        [Enum("引力ー斥力","Radialpower")]			Radialpower		= 1, //!< 力の基本ポリゴン種類 引力斥力
        [Enum("減速","Deceleration")]			Deceleration	= 2, //!< 力の基本ポリゴン種類 減速力
        FieldTypeConst_MAX = 3,
    };

    /// <summary>
    /// Position is 0 and therefore the zero default; the labels describe adding to position or
    /// adding to speed.
    /// </summary>
    public enum FieldInfluenceTypeConst {
        [Enum("位置に加算","Position")]			Position		= 0,
        [Enum("速度に加算","Speed")]			Speed			= 1,
        FieldInfluenceTypeConst_MAX = 2,
    };

    /// <summary>
    /// Among the quad, stripe and model type enums, Polyline appears only here, which pushes
    /// Directional to 3.
    /// </summary>
    public enum QuadTypeConst {
        [Enum("ビルボード","Billboard")]			Billboard		= 0,
        [Enum("ポリゴン","Polygon")]				Polygon			= 1,
        [Enum("ポリライン","Polyline")]				Polyline		= 2,
        [Enum("ディレクショナル","Directional")]		Directional		= 3,
        QuadTypeConst_MAX = 4,
    };

    public enum StripeTypeConst {
        [Enum("ビルボード","Billboard")]			Billboard		= 0,
        [Enum("ポリゴン","Polygon")]				Polygon			= 1,
        [Enum("ディレクショナル","Directional")]		Directional		= 2,
        StripeTypeConst_MAX = 3,
    };

    /// <summary>
    /// Standard is 0 and therefore the zero default.
    /// </summary>
    public enum NormalTypeConst {
        [Enum("スタンダードな法線","Standard")]				Standard		= 0, //!< モデル以外、ビルボード以外のビルボード法線種類
        [Enum("カメラに向ける","CameraDirectory")]			CameraDirectory	= 1, //!< モデル以外、ビルボード以外のビルボード法線種類
        NormalTypeConst_MAX = 2,
    };

    /// <summary>
    /// File is 0 and therefore the zero default; Generate and FrameBuffer follow as 1 and 2.
    /// </summary>
    public enum TexturePictureTypeConst {
        [Enum("ファイル","File")]			File			= 0, //!< テクスチャピクチャ種類：ファイル
        [Enum("生成","Generate")]			Generate		= 1, //!< テクスチャピクチャ種類：生成
        [Enum("フレームバッファ","FrameBuffer")]		FrameBuffer		= 2, //!< テクスチャピクチャ種類：フレームバッファ
        TexturePictureTypeConst_MAX = 3,
    };
}
