/*
 * Exposes the settings of a native node held in impl_ as typed managed properties, each reading or
 * writing through a matching Module1 function. Attributes on each property give its XML element
 * name, its group and labels in Japanese and English, the node kinds it belongs to, and, through
 * TypeFilter, a selector property and a list of values. Curve properties keep one managed curve
 * per property name in curve_holder_. That curve is filled from the node on first read and
 * refreshed after each write. Vector properties have no setter: each read copies three floats from
 * a native pointer into a new vector3d whose fourth component is 1.0f.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Fenvarex.Bm3.General;
using Fenvarex.Dnml;

namespace Fenvarex.Bm3.SdkAdapter
{
	public partial class ResIdeNode:IDisposable,ISerializable
	{

		#region プロパティ

		#region Generate

		/// <summary>
		/// This property's TypeFilter names Generate_Basic_GenerateType with the single value 1.
		/// Its ParameterAddition carries a type name and a 1.0f argument, unlike the empty
		/// ParameterAddition on the other properties here.
		/// </summary>
		[XmlElement("Generate_Timing_Timing")]
		[GroupUnitParameter("Generate", "Timing", "Timing", "生成", "Generate", "タイミング", "Timing", "タイミング", "タイミング")]
		[ParameterAddition("Fenvarex.Bm3.General.FloatCarry", new object[] { 1.0f }, null, null, NumberType.intType, CurveKindType.standard)]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Generate_Basic_GenerateType", new int[] { 1 })]
		public virtual unsafe CurveFloat Generate_Timing_Timing
		{
			get
			{
				// temp stays null on the cached path, which returns before temp is used.
				CurveFloat temp = null;
				// curve_holder_ is searched by the exact property name string. If this key and the
				// one written below ever differed, find would never match, and every read would
				// build and store a fresh curve.
				cliext.TreeIterator i = curve_holder_.find("Generate_Timing_Timing");
				cliext.TreeIterator end = curve_holder_.end();
				// find returns the same position as end() when no entry exists, so this test picks
				// the cached path only when a curve was stored earlier.
				if (i.op_Inequality(ref end)){
					// Every later read returns this same instance, so all callers share one
					// object. The node is not read again on this path, so a change made to the
					// node without going through this property's setter is not seen here.
					return (CurveFloat)cliext.TreeIterator.op_MemberSelection(ref i).second;
				}
				else{
					temp = new CurveFloat();
					// temp.Impl() gives a pointer to the curve's native storage, and
					// CopyFloatCurve fills it from the node's data. The pointer is only used
					// within this call.
					Engine.Editor.FloatCurveNative* tmp = (Engine.Editor.FloatCurveNative*)temp.Impl();
					Module1.CopyFloatCurve(tmp, Module1.GetGenerateTiming(impl_));
					// The curve is stored before returning. The setter reads this property, so it
					// then finds this instance and copies into it rather than into a curve that
					// nothing keeps.
					curve_holder_["Generate_Timing_Timing"] = temp;
					return temp;
				}
			}
			// A null value throws at value.Impl() before SetGenerateTiming runs, leaving both the
			// node and the cache unchanged.
			set
			{
				// The setter passes the native curve straight to the node, then copies the node's
				// curve into the instance cached in curve_holder_, so a later read shows it.
				Module1.SetGenerateTiming(impl_, (Engine.Editor.FloatCurveNative*)value.Impl());
				// If no curve was cached yet, reading Generate_Timing_Timing here runs the getter,
				// which creates and stores a curve already filled from the new node data; this
				// copy then repeats that fill. Either way the cached curve ends up matching the
				// node.
				Module1.CopyFloatCurve((Engine.Editor.FloatCurveNative*)Generate_Timing_Timing.Impl(), Module1.GetGenerateTiming(impl_));
			}
		}


		#endregion

	
		#region GenerateShape
	
		/// <summary>
		/// This is the selector named by the TypeFilter of the GenerateShape properties below.
		/// Those list 3, 2, 1 for Normal and the Area settings, 3, 2 for the horizontal angles, and
		/// 2 alone for the vertical angles. Its own TypeFilter has no selector name and the value
		/// 0.
		/// </summary>
		[XmlElement("GenerateShape_Basic_GenerateShapeType")]
		[GroupUnitParameter("GenerateShape", "Basic", "GenerateShapeType", "生成-形状", "GenerateShape", "基本", "Basic", "形状タイプ", "形状タイプ")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter(null, new int[] { 0 })]
		public virtual unsafe GenerateShapeTypeConst GenerateShape_Basic_GenerateShapeType
		{
			get
			{
				// The cast from the native result to GenerateShapeTypeConst keeps the underlying
				// number, so this enum and Engine.GenerateShapeTypeConst must keep the same
				// numbering for names to line up.
				return (GenerateShapeTypeConst)Module1.GetGenerateShapeType(impl_);
			}
			set
			{
				// No range check is made, so any number cast to the managed enum, named or not,
				// reaches the node unchanged.
				Module1.SetGenerateShapeType(impl_, (Engine.GenerateShapeTypeConst)value);
			}
		}

		[XmlElement("GenerateShape_Basic_Normal")]
		[GroupUnitParameter("GenerateShape", "Basic", "Normal", "生成-形状", "GenerateShape", "基本", "Basic", "法線方向へ移動", "法線方向へ移動")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 3, 2, 1 })]
		public virtual unsafe bool GenerateShape_Basic_Normal
		{
			// MarshalAs U1 describes the bool as a one-byte value when it crosses into native
			// code, matching a C++ bool rather than the four-byte Win32 BOOL.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.GetGenerateShapeNormal(impl_);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.SetGenerateShapeNormal(impl_, value);
			}
		}


		/// <summary>
		/// The float passes through unchanged in both directions, and no clamping against
		/// GenerateShape_Area_Outside is done here.
		/// </summary>
		[XmlElement("GenerateShape_Area_Inside")]
		[GroupUnitParameter("GenerateShape", "Area", "Inside", "生成-形状", "GenerateShape", "範囲", "Area", "内半径の割合", "内半径")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 3, 2, 1 })]
		public virtual unsafe float GenerateShape_Area_Inside
		{
			get
			{
				return Module1.GetGenerateShapeInside(impl_);
			}
			set
			{
				Module1.SetGenerateShapeInside(impl_, value);
			}

		}

		/// <summary>
		/// There is no setter, so assigning this property does not compile. The vector3d returned
		/// is built anew on each read, so changing its components does not write back to the node.
		/// </summary>
		[XmlElement("GenerateShape_Area_Outside")]
		[GroupUnitParameter("GenerateShape", "Area", "Outside", "生成-形状", "GenerateShape", "範囲", "Area", "外半径", "外半径")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 3, 2, 1 })]
		public virtual unsafe vector3d GenerateShape_Area_Outside
		{
			get
			{
				// GetGenerateShapeOutside is called once per component, and the float* cast reads
				// three consecutive floats at indexes 0 to 2. The fourth argument is always 1.0f
				// and is not read from the node. For example, native floats 2, 0.5 and 3 give a
				// vector3d of (2, 0.5, 3, 1).
				return new vector3d(
					((float*)Module1.GetGenerateShapeOutside(impl_))[0],
					((float*)Module1.GetGenerateShapeOutside(impl_))[1],
					((float*)Module1.GetGenerateShapeOutside(impl_))[2],
					1.0f);
			}
		}

		/// <summary>
		/// Same read pattern as GenerateShape_Area_Outside, with components from
		/// GetGenerateShapeSlope and the same fixed 1.0f fourth value.
		/// </summary>
		[XmlElement("GenerateShape_Area_Slope")]
		[GroupUnitParameter("GenerateShape", "Area", "Slope", "生成-形状", "GenerateShape", "範囲", "Area", "傾き", "傾き")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 3, 2, 1 })]
		public virtual unsafe vector3d GenerateShape_Area_Slope
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetGenerateShapeSlope(impl_))[0],
					((float*)Module1.GetGenerateShapeSlope(impl_))[1],
					((float*)Module1.GetGenerateShapeSlope(impl_))[2],
					1.0f);
			}
		}


		/// <summary>
		/// TypeFilter lists 3 and 2 here, one value fewer than the Area settings above, while the
		/// vertical angles below list only 2.
		/// </summary>
		[XmlElement("GenerateShape_HorizontalArea_StartAngle")]
		[GroupUnitParameter("GenerateShape", "HorizontalArea", "StartAngle", "生成-形状", "GenerateShape", "水平方向範囲", "HorizontalArea", "開始角度", "開始角度")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 3, 2 })]
		public virtual unsafe float GenerateShape_HorizontalArea_StartAngle
		{
			get
			{
				// No ordering check against GenerateShape_HorizontalArea_EndAngle happens here, so
				// a start larger than the end is stored as given.
				return Module1.GetHorizontalStartAngle(impl_);
			}
			set
			{
				Module1.SetHorizontalStartAngle(impl_, value);
			}
		}

		[XmlElement("GenerateShape_HorizontalArea_EndAngle")]
		[GroupUnitParameter("GenerateShape", "HorizontalArea", "EndAngle", "生成-形状", "GenerateShape", "水平方向範囲", "HorizontalArea", "終了角度", "終了角度")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 3, 2 })]
		public virtual unsafe float GenerateShape_HorizontalArea_EndAngle
		{
			get
			{
				return Module1.GetHorizontalEndAngle(impl_);
			}
			set
			{
				Module1.SetHorizontalEndAngle(impl_, value);
			}

		}

		/// <summary>
		/// The vertical start and end angles, like the horizontal pair, are independent floats
		/// written straight to the node with no conversion on the managed side.
		/// </summary>
		[XmlElement("GenerateShape_VerticalArea_StartAngle")]
		[GroupUnitParameter("GenerateShape", "VerticalArea", "StartAngle", "生成-形状", "GenerateShape", "垂直方向範囲", "VerticalArea", "開始角度", "開始角度")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 2 })]
		public virtual unsafe float GenerateShape_VerticalArea_StartAngle
		{
			get
			{
				return Module1.GetVerticalStartAngle(impl_);
			}
			set
			{
				Module1.SetVerticalStartAngle(impl_, value);
			}
		}

		[XmlElement("GenerateShape_VerticalArea_EndAngle")]
		[GroupUnitParameter("GenerateShape", "VerticalArea", "EndAngle", "生成-形状", "GenerateShape", "垂直方向範囲", "VerticalArea", "終了角度", "終了角度")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("GenerateShape_Basic_GenerateShapeType", new int[] { 2 })]
		public virtual unsafe float GenerateShape_VerticalArea_EndAngle
		{
			get
			{
				return Module1.GetVerticalEndAngle(impl_);
			}
			set
			{
				Module1.SetVerticalEndAngle(impl_, value);
			}
		}
		#endregion

		#region Translate

		/// <summary>
		/// This is the Translate selector. Initial and Range list 1, 3, 0; the value curve lists 2;
		/// Speed Initial and Range and both acceleration vectors list 1; the speed curve lists 3.
		/// </summary>
		[TypeFilter(null, new int[] { 0 })]//指定なしのため、どの場合でも利用可能
		[XmlElement("Translate_Basic_TranslateType")]
		[GroupUnitParameter("Translate", "Basic", "TranslateType", "移動", "Move", "基本", "Basic", "移動タイプ", "移動タイプ")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		public virtual unsafe TranslateTypeConst Translate_Basic_TranslateType
		{
			get
			{
				// As with the shape type, the cast keeps the number, so the managed and Engine
				// TranslateTypeConst enums must share their numbering.
				return (TranslateTypeConst)Module1.GetTranslateType(impl_);
			}
			set
			{
				Module1.SetTranslateType(impl_, (Engine.TranslateTypeConst)value);
			}
		}


		/// <summary>
		/// This is a read-only vector taken from GetTranslateValueInitial. Each read calls the
		/// native getter three times and builds a new vector3d.
		/// </summary>
		[XmlElement("Translate_Value_Initial")]
		[GroupUnitParameter("Translate", "Value", "Initial", "移動", "Move", "値", "Value", "初期値", "初期値")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 1, 3, 0 })]
		public virtual unsafe vector3d Translate_Value_Initial
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetTranslateValueInitial(impl_))[0],
					((float*)Module1.GetTranslateValueInitial(impl_))[1],
					((float*)Module1.GetTranslateValueInitial(impl_))[2],
					1.0f);
			}
		}

		/// <summary>
		/// Components come from GetTranslateValueRange, with the same fixed 1.0f fourth value as
		/// the other vectors.
		/// </summary>
		[XmlElement("Translate_Value_Range")]
		[GroupUnitParameter("Translate", "Value", "Range", "移動", "Move", "値", "Value", "ランダム幅", "ランダム幅")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 1, 3, 0 })]
		public virtual unsafe vector3d Translate_Value_Range
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetTranslateValueRange(impl_))[0],
					((float*)Module1.GetTranslateValueRange(impl_))[1],
					((float*)Module1.GetTranslateValueRange(impl_))[2],
					1.0f);
			}
		}


		/// <summary>
		/// Unlike the Initial and Range vectors, this curve keeps state on the managed object: one
		/// CurveVector3d cached in curve_holder_ under its own name.
		/// </summary>
		[XmlElement("Translate_Value_Curve")]
		[GroupUnitParameter("Translate", "Value", "Curve", "移動", "Move", "値", "Value", "カーブ", "カーブ")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 2 })]
		public virtual unsafe CurveVector3d Translate_Value_Curve
		{
			get
			{
				CurveVector3d temp = null;
				// Same caching as Generate_Timing_Timing: the first read copies the node's curve
				// data into a new CurveVector3d, and later reads return the instance held in
				// curve_holder_.
				cliext.TreeIterator i = this.curve_holder_.find("Translate_Value_Curve");
				cliext.TreeIterator end = curve_holder_.end();
				if (i.op_Inequality(ref end)){
					return (CurveVector3d)cliext.TreeIterator.op_MemberSelection(ref i).second;
				}
				else{
					temp = new CurveVector3d();
					Engine.Editor.CurveMap* tmp = (Engine.Editor.CurveMap*)temp.Impl();
					// CopyCurveMap writes into the native CurveMap owned by temp, so temp must
					// be created before this call and not replaced afterwards.
					Module1.CopyCurveMap(tmp, Module1.GetTranslateValueCurve(impl_));
					// The key matches the string passed to find above; both must stay identical
					// for later reads to hit the cache.
					curve_holder_["Translate_Value_Curve"] = temp;
					return temp;
				}
			}
			set
			{
				// The setter writes to the native node and refreshes the instance in curve_holder_
				// from it.
				Module1.SetTranslateValueCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// Translate_Value_Curve is read after SetTranslateValueCurve. If nothing was
				// cached, that read already builds the curve from the updated node before this
				// copy runs.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Translate_Value_Curve.Impl(), Module1.GetTranslateValueCurve(impl_));
			}
		}



		/// <summary>
		/// The three components are read from GetNodeVectorC, which is called once per component.
		/// </summary>
		[XmlElement("Translate_Speed_Initial")]
		[GroupUnitParameter("Translate", "Speed", "Initial", "移動", "Move", "速度", "Speed", "初期値", "初期値")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 1 })]
		public virtual unsafe vector3d Translate_Speed_Initial
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetNodeVectorC(impl_))[0],
					((float*)Module1.GetNodeVectorC(impl_))[1],
					((float*)Module1.GetNodeVectorC(impl_))[2],
					1.0f);
			}
		}

		/// <summary>
		/// Components come from GetNodeVectorD in the same way, with 1.0f as the fourth value.
		/// </summary>
		[XmlElement("Translate_Speed_Range")]
		[GroupUnitParameter("Translate", "Speed", "Range", "移動", "Move", "速度", "Speed", "ランダム幅", "ランダム幅")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 1 })]
		public virtual unsafe vector3d Translate_Speed_Range
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetNodeVectorD(impl_))[0],
					((float*)Module1.GetNodeVectorD(impl_))[1],
					((float*)Module1.GetNodeVectorD(impl_))[2],
					1.0f);
			}
		}

		/// <summary>
		/// This curve is cached under "Translate_Speed_Curve", a separate entry from the value
		/// curve, so the two properties never return the same instance.
		/// </summary>
		[XmlElement("Translate_Speed_Curve")]
		[GroupUnitParameter("Translate", "Speed", "Curve", "移動", "Move", "速度", "Speed", "カーブ", "カーブ")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 3 })]
		public virtual unsafe CurveVector3d Translate_Speed_Curve
		{
			get
			{
				CurveVector3d temp = null;
				cliext.TreeIterator i = curve_holder_.find("Translate_Speed_Curve");
				cliext.TreeIterator end = curve_holder_.end();
				if (i.op_Inequality(ref end)){
					return (CurveVector3d)cliext.TreeIterator.op_MemberSelection(ref i).second;
				}
				else{
					temp = new CurveVector3d();
					Engine.Editor.CurveMap* tmp = (Engine.Editor.CurveMap*)temp.Impl();
					// If this copy throws, temp is never stored, and the next read starts over
					// with a new curve.
					Module1.CopyCurveMap(tmp, Module1.GetTranslateSpeedCurve(impl_));
					curve_holder_["Translate_Speed_Curve"] = temp;
					return temp;
				}
			}
			set
			{
				Module1.SetTranslateSpeedCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// This mirrors the value curve setter: the node is written first, then the cached
				// curve is refreshed from it. A null value throws before anything changes.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Translate_Speed_Curve.Impl(), Module1.GetTranslateSpeedCurve(impl_));
			}
		}

		/// <summary>
		/// Components come from GetNodeVectorE, read three times per access, with the fourth value
		/// fixed at 1.0f.
		/// </summary>
		[XmlElement("Translate_Acceleration_Initial")]
		[GroupUnitParameter("Translate", "Acceleration", "Initial", "移動", "Move", "加速度", "Acceleration", "初期値", "初期値")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 1 })]
		public virtual unsafe vector3d Translate_Acceleration_Initial
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetNodeVectorE(impl_))[0],
					((float*)Module1.GetNodeVectorE(impl_))[1],
					((float*)Module1.GetNodeVectorE(impl_))[2],
					1.0f);
			}
		}

		/// <summary>
		/// Components come from GetNodeVectorF in the same way as the acceleration initial value.
		/// </summary>
		[XmlElement("Translate_Acceleration_Range")]
		[GroupUnitParameter("Translate", "Acceleration", "Range", "移動", "Move", "加速度", "Acceleration", "ランダム幅", "ランダム幅")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Translate_Basic_TranslateType", new int[] { 1 })]
		public virtual unsafe vector3d Translate_Acceleration_Range
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetNodeVectorF(impl_))[0],
					((float*)Module1.GetNodeVectorF(impl_))[1],
					((float*)Module1.GetNodeVectorF(impl_))[2],
					1.0f);
			}
		}

		#endregion


		#region Rotate

		/// <summary>
		/// This is the Rotate selector. Initial and Range list 1, 3, 0; the value curve lists 2;
		/// Speed Initial lists 1. These are the same values the Translate properties use for their
		/// counterparts.
		/// </summary>
		[TypeFilter(null, new int[] { 0 })]//指定なしのため、どの場合でも利用可能
		[XmlElement("Rotate_Basic_RotateType")]
		[GroupUnitParameter("Rotate", "Basic", "RotateType", "回転", "Rotate", "基本", "Basic", "回転タイプ", "回転タイプ")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		public virtual unsafe RotateTypeConst Rotate_Basic_RotateType
		{
			get
			{
				// The managed and Engine RotateTypeConst enums are converted by numeric value,
				// with no check that the number is named.
				return (RotateTypeConst)Module1.GetRotateType(impl_);
			}
			set
			{
				Module1.SetRotateType(impl_, (Engine.RotateTypeConst)value);
			}
		}


		/// <summary>
		/// Components come from GetNodeVectorG; the pointer is fetched anew for each of the three
		/// indexes.
		/// </summary>
		[XmlElement("Rotate_Value_Initial")]
		[GroupUnitParameter("Rotate", "Value", "Initial", "回転", "Rotate", "値", "Value", "初期値", "初期値")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Rotate_Basic_RotateType", new int[] { 1, 3, 0 })]
		public virtual unsafe vector3d Rotate_Value_Initial
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetNodeVectorG(impl_))[0],
					((float*)Module1.GetNodeVectorG(impl_))[1],
					((float*)Module1.GetNodeVectorG(impl_))[2],
					1.0f);
			}
		}

		/// <summary>
		/// Components come from GetNodeVectorH, with the same three calls and fixed 1.0f fourth
		/// value.
		/// </summary>
		[XmlElement("Rotate_Value_Range")]
		[GroupUnitParameter("Rotate", "Value", "Range", "回転", "Rotate", "値", "Value", "ランダム幅", "ランダム幅")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Rotate_Basic_RotateType", new int[] { 1, 3, 0 })]
		public virtual unsafe vector3d Rotate_Value_Range
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetNodeVectorH(impl_))[0],
					((float*)Module1.GetNodeVectorH(impl_))[1],
					((float*)Module1.GetNodeVectorH(impl_))[2],
					1.0f);
			}
		}


		/// <summary>
		/// This curve is cached in curve_holder_ under "Rotate_Value_Curve" and follows the same
		/// first-read fill as the Translate curves.
		/// </summary>
		[XmlElement("Rotate_Value_Curve")]
		[GroupUnitParameter("Rotate", "Value", "Curve", "回転", "Rotate", "値", "Value", "カーブ", "カーブ")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Rotate_Basic_RotateType", new int[] { 2 })]
		public virtual unsafe CurveVector3d Rotate_Value_Curve
		{
			get
			{
				CurveVector3d temp = null;
				// Same caching as the other curves: curve_holder_ holds one CurveVector3d per
				// property name, filled from GetRotateValueCurve on the first read.
				cliext.TreeIterator i = this.curve_holder_.find("Rotate_Value_Curve");
				cliext.TreeIterator end = curve_holder_.end();
				if (i.op_Inequality(ref end)){
					return (CurveVector3d)cliext.TreeIterator.op_MemberSelection(ref i).second;
				}
				else{
					temp = new CurveVector3d();
					Engine.Editor.CurveMap* tmp = (Engine.Editor.CurveMap*)temp.Impl();
					Module1.CopyCurveMap(tmp, Module1.GetRotateValueCurve(impl_));
					curve_holder_["Rotate_Value_Curve"] = temp;
					return temp;
				}
			}
			// A null value throws at value.Impl() before SetRotateValueCurve runs, leaving both
			// the node and the cached curve unchanged.
			set
			{
				Module1.SetRotateValueCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// Reading Rotate_Value_Curve here makes sure a cached instance exists, building it
				// from the updated node if needed, before it is overwritten from the node.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Rotate_Value_Curve.Impl(), Module1.GetRotateValueCurve(impl_));
			}
		}


		/// <summary>
		/// Components come from GetNodeVectorI, with the same per-component calls and fixed 1.0f
		/// fourth value as the other vectors.
		/// </summary>
		[XmlElement("Rotate_Speed_Initial")]
		[GroupUnitParameter("Rotate", "Speed", "Initial", "回転", "Rotate", "速度", "Speed", "初期値", "初期値")]
		[ParameterAddition()]
		[DataNodeParameter(new string[] { "EffectNull", "EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe" })]
		[TypeFilter("Rotate_Basic_RotateType", new int[] { 1 })]
		public virtual unsafe vector3d Rotate_Speed_Initial
		{
			get
			{
				return new vector3d(
					((float*)Module1.GetNodeVectorI(impl_))[0],
					((float*)Module1.GetNodeVectorI(impl_))[1],
					((float*)Module1.GetNodeVectorI(impl_))[2],
					1.0f);
			}
		}
		#endregion

	
	#endregion
	
	


	}
}
