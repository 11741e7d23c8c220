/*
 * Exposes the texture layer, model, deformation and detail settings of a native effect-emitter
 * node as managed properties, each forwarding to a Module1 accessor on the node pointer impl_.
 * Scalar and enum properties call the matching Module1 getter or setter on every access, with no
 * caching, and enums are cast by number between the SdkAdapter types and the Engine types. Vector
 * properties and the model name are read-only and build a new managed value from native memory on
 * each read. The texture Pattern and the Size curve are the two exceptions: each keeps one wrapper
 * per property name in texture_holder_ or curve_holder_, built on first read, and their setters
 * write the node first and then copy the node's data back into that wrapper. The attributes give
 * each property its group, labels, number type, XML element name and the emitter kinds it is
 * listed for.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
	public partial class ResIdeNode : System.IDisposable, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Speed is an int passed to and from the node unchanged, with no range check or conversion
		/// on the managed side. Its TypeFilter list {2, 3, 1} on
		/// Texture_Layer1_TextureAnimationType is the widest of the Texture_Layer1 properties here:
		/// crop carries {2, 1}, the two scroll speeds {2} and Pattern {3}.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute("Texture_Layer1_TextureAnimationType", new int[] { 2, 3, 1 })]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Texture", "Layer1", "AnimationSpeed", "テクスチャ", "Texture", "レイヤー１", "Layer1", "アニメーション\n速度", "アニメーション速度")]
		[System.Xml.Serialization.XmlElement("Texture_Layer1_AnimationSpeed")]
		public virtual unsafe int Texture_Layer1_AnimationSpeed
		{
			get
			{
				return Module1.GetTextureAnimationSpeed(impl_);
			}
			set
			{
				Module1.SetTextureAnimationSpeed(impl_, value);
			}
		}
		/// <summary>
		/// Crop is an enum, but its ParameterAddition NumberType is Int, and its TypeFilter list
		/// {2, 1} is a subset of the speed property's list.
		/// </summary>
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.TypeFilterAttribute("Texture_Layer1_TextureAnimationType", new int[] { 2, 1 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Texture", "Layer1", "TextureCropAnimationType", "テクスチャ", "Texture", "レイヤー１", "Layer1", "クロップ", "クロップ")]
		[System.Xml.Serialization.XmlElement("Texture_Layer1_TextureCropAnimationType")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.TextureCropAnimationTypeConst Texture_Layer1_TextureCropAnimationType
		{
			get
			{
				// The native value is cast to the managed TextureCropAnimationTypeConst by its
				// number, so native 2 becomes the managed member numbered 2; a number with no
				// matching managed member comes back as that bare number rather than failing.
				return (Fenvarex.Bm3.SdkAdapter.TextureCropAnimationTypeConst)Module1.GetTextureCropAnimationType(impl_);
			}
			set
			{
				// The reverse cast copies the number into Engine.TextureCropAnimationTypeConst, so
				// both enums must keep the same numbering for a set followed by a get to return
				// the member that was set.
				Module1.SetTextureCropAnimationType(impl_, (Engine.TextureCropAnimationTypeConst)(value));
			}
		}
		/// <summary>
		/// Both scroll speeds are floats and share TypeFilter list {2}, unlike Pattern below, which
		/// carries {3}.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute("Texture_Layer1_TextureAnimationType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Float, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Texture", "Layer1", "HScrollSpeed", "テクスチャ", "Texture", "レイヤー１", "Layer1", "水平スクロール\n速度", "水平スクロール速度")]
		[System.Xml.Serialization.XmlElement("Texture_Layer1_HScrollSpeed")]
		public virtual unsafe float Texture_Layer1_HScrollSpeed
		{
			get
			{
				// Horizontal speed maps to the U axis: this reads the node's texture scroll U.
				return Module1.GetTextureScrollU(impl_);
			}
			set
			{
				// Writes the same U value the getter reads, so horizontal speed and scroll U are
				// one setting through this class.
				Module1.SetTextureScrollU(impl_, value);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Texture_Layer1_TextureAnimationType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Float, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Texture", "Layer1", "VScrollSpeed", "テクスチャ", "Texture", "レイヤー１", "Layer1", "垂直スクロール\n速度", "垂直スクロール速度")]
		[System.Xml.Serialization.XmlElement("Texture_Layer1_VScrollSpeed")]
		public virtual unsafe float Texture_Layer1_VScrollSpeed
		{
			get
			{
				// Vertical speed maps to the V axis, the partner of HScrollSpeed's U.
				return Module1.GetTextureScrollV(impl_);
			}
			set
			{
				Module1.SetTextureScrollV(impl_, value);
			}
		}
		/// <summary>
		/// Pattern's NumberType is DataNode with ReferClassType "bm3/Texture", and it returns a
		/// Texture wrapper object rather than a plain value.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute("Texture_Layer1_TextureAnimationType", new int[] { 3 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.DataNode, ReferClassType = "bm3/Texture", CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Texture", "Layer1", "Pattern", "テクスチャ", "Texture", "レイヤー１", "Layer1", "パターン", "パターン")]
		[System.Xml.Serialization.XmlElement("Texture_Layer1_Pattern")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.Texture Texture_Layer1_Pattern
		{
			get
			{
				// The first read of this property builds a Texture wrapper, copies the node's
				// current texture handle into it and caches it in texture_holder_ under this
				// property's name. Later reads return that cached wrapper, which the setter
				// refreshes.
				cliext.TreeIterator found = ((cliext.impl.CurveMapReader)texture_holder_).find("Texture_Layer1_Pattern");
				// end() gives the past-the-last iterator that find returns when the key is absent.
				cliext.TreeIterator end = ((cliext.impl.CurveMapReader)texture_holder_).end();
				// op_Inequality returning false means found equals end, so no wrapper is cached
				// yet under this name and one must be built.
				if(!found.op_Inequality(ref end))
				{
					Fenvarex.Bm3.SdkAdapter.Texture retval;
					retval = new Fenvarex.Bm3.SdkAdapter.Texture();
					Engine.Editor.Texture* target = (Engine.Editor.Texture*)retval.Impl();
					Module1.CopyTextureHandle(target, Module1.GetTextureHandle(impl_));
					((cliext.impl.CurveMapWriter)texture_holder_)["Texture_Layer1_Pattern"] = retval;
					return retval;
				}
				// On a hit the cached wrapper is returned as is, with no fresh copy from the node;
				// if the node's texture changes by any route other than this setter, reads keep
				// showing the older copy.
				return (Fenvarex.Bm3.SdkAdapter.Texture)cliext.TreeIterator.op_MemberSelection(ref found).second;
			}
			set
			{
				// The setter passes the new texture to the node, then copies the node's texture
				// into the wrapper cached in texture_holder_, so a read after a set shows it.
				Module1.SetTextureHandle(impl_, (Engine.Editor.Texture*)value.Impl());
				// Reading Texture_Layer1_Pattern here runs the getter, so if nothing was cached
				// yet, it builds the wrapper from the already updated node, and this line then
				// copies the same handle again. Because SetTextureHandle runs first, either path
				// leaves the cache matching the new texture. A null value throws at value.Impl()
				// before the node is touched.
				Module1.CopyTextureHandle((Engine.Editor.Texture*)Texture_Layer1_Pattern.Impl(), Module1.GetTextureHandle(impl_));
			}
		}
		/// <summary>
		/// The Model_ properties name only EffectEmitter.Model and carry a TypeFilter with a null
		/// property name and list {0}, unlike the Texture_Layer1 set, which names Quad, Particle
		/// and Stripe.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Model")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.String, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Model", "Basic", "ModelName", "モデル", "Model", "基本", "Basic", "モデル名", "モデル名")]
		[System.Xml.Serialization.XmlElement("Model_Basic_ModelName")]
		public virtual unsafe System.String Model_Basic_ModelName
		{
			get
			{
				// Read-only: the name is fetched from the node, its text taken with GetText and
				// converted to a new managed string on each read, and no setter is declared on
				// this property.
				return Module1.ToManagedString(Module1.GetText(Module1.GetModelName(impl_)));
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Model")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Float, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Model", "TextureLayer1", "HScrollSpeed", "モデル", "Model", "テクスチャレイヤー１", "TextureLayer1", "水平スクロール\n速度", "水平スクロール速度")]
		[System.Xml.Serialization.XmlElement("Model_TextureLayer1_HScrollSpeed")]
		public virtual unsafe float Model_TextureLayer1_HScrollSpeed
		{
			// The model layer's HScrollSpeed has a field of its own, not the texture
			// scroll U. The Quad, Particle and Stripe scroll properties use the separate
			// ScrollU/ScrollV accessors.
			get
			{
				return Module1.GetModelTextureScrollU(impl_);
			}
			set
			{
				// This calls SetModelTextureScrollU, not the SetTextureScrollU that
				// Texture_Layer1_HScrollSpeed uses, so writing one speed leaves the other
				// property's value as it was.
				Module1.SetModelTextureScrollU(impl_, value);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Model")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Float, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Model", "TextureLayer1", "VScrollSpeed", "モデル", "Model", "テクスチャレイヤー１", "TextureLayer1", "垂直スクロール\n速度", "垂直スクロール速度")]
		[System.Xml.Serialization.XmlElement("Model_TextureLayer1_VScrollSpeed")]
		public virtual unsafe float Model_TextureLayer1_VScrollSpeed
		{
			get
			{
				// VScrollSpeed has a field of its own in the same way.
				return Module1.GetModelTextureScrollV(impl_);
			}
			set
			{
				// Likewise this calls SetModelTextureScrollV, apart from the SetTextureScrollV
				// that Texture_Layer1_VScrollSpeed uses.
				Module1.SetModelTextureScrollV(impl_, value);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Model")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Model", "TextureLayer1", "TextureAddressType", "モデル", "Model", "テクスチャレイヤー１", "TextureLayer1", "アドレッシング", "アドレッシング")]
		[System.Xml.Serialization.XmlElement("Model_TextureLayer1_TextureAddressType")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.TextureAddressTypeConst Model_TextureLayer1_TextureAddressType
		{
			get
			{
				// Model layer addressing and filtering have native fields of their own, apart from Texture_Layer1's.
				// The managed and native enums are cast by number.
				return (Fenvarex.Bm3.SdkAdapter.TextureAddressTypeConst)Module1.GetModelTextureAddressType(impl_);
			}
			set
			{
				// The reverse cast copies the managed number into Engine.TextureAddressTypeConst
				// unchanged, with no check that it names a defined member.
				Module1.SetModelTextureAddressType(impl_, (Engine.TextureAddressTypeConst)(value));
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Model")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Model", "TextureLayer1", "TextureFilterType", "モデル", "Model", "テクスチャレイヤー１", "TextureLayer1", "フィルタ", "フィルタ")]
		[System.Xml.Serialization.XmlElement("Model_TextureLayer1_TextureFilterType")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.TextureFilterTypeConst Model_TextureLayer1_TextureFilterType
		{
			get
			{
				// Same by-number cast as the address type, here from the native filter enum to
				// TextureFilterTypeConst.
				return (Fenvarex.Bm3.SdkAdapter.TextureFilterTypeConst)Module1.GetModelTextureFilterType(impl_);
			}
			set
			{
				// The managed value is cast to Engine.TextureFilterTypeConst by number before it
				// reaches the node.
				Module1.SetModelTextureFilterType(impl_, (Engine.TextureFilterTypeConst)(value));
			}
		}
		/// <summary>
		/// TransformType is the property named by the TypeFilter of the Size and vertex properties
		/// below: Size.Value carries {0}, Size.Curve {1}, and all eight vertex Value and Range
		/// properties {2}.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "Basic", "TransformType", "変形", "Deformation", "基本", "Basic", "変形タイプ", "変形タイプ")]
		[System.Xml.Serialization.XmlElement("Deformation_Basic_TransformType")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.TransformTypeConst Deformation_Basic_TransformType
		{
			get
			{
				// Cast by number from the native enum, as with the other enum properties in this
				// class.
				return (Fenvarex.Bm3.SdkAdapter.TransformTypeConst)Module1.GetTransformType(impl_);
			}
			set
			{
				// The managed member's number is passed to the node as Engine.TransformTypeConst;
				// nothing here clears or rebuilds the Size curve cache when the type changes.
				Module1.SetTransformType(impl_, (Engine.TransformTypeConst)(value));
			}
		}
		/// <summary>
		/// Read-only: only a getter is declared, and its NumberType is VectorXYZ_F, three
		/// components exposed.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "Basic", "CenterPosition", "変形", "Deformation", "基本", "Basic", "中心座標", "中心座標")]
		[System.Xml.Serialization.XmlElement("Deformation_Basic_CenterPosition")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_Basic_CenterPosition
		{
			get
			{
				// The three floats are read from native memory at get time and copied into a new
				// vector3d with w = 1. For example, a position of (1, 2, 3) is returned as (1,
				// 2, 3, 1). The returned vector is a snapshot; changing it does not reach the
				// node.
				float* source = (float*)Module1.GetDeformationCenterPosition(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		/// <summary>
		/// Size.Value reads GetDeformationSize; the Size curve below is a separate member, read
		/// through GetDeformationSizeCurve and cached, while this vector is rebuilt on each read.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "Size", "Value", "変形", "Deformation", "大きさ", "Size", "値", "値")]
		[System.Xml.Serialization.XmlElement("Deformation_Size_Value")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_Size_Value
		{
			get
			{
				// Size.Value is read from the node's size vector. Its shape matches
				// CenterPosition: three floats, with w set to 1.
				float* source = (float*)Module1.GetDeformationSize(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 1 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.CurveVector, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "Size", "Curve", "変形", "Deformation", "大きさ", "Size", "カーブ", "カーブ")]
		[System.Xml.Serialization.XmlElement("Deformation_Size_Curve")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.CurveVector2d Deformation_Size_Curve
		{
			get
			{
				// Same lookup-or-build pattern as Texture_Layer1_Pattern, but in curve_holder_
				// with CurveVector2d wrappers and CurveMap copies; the two properties use
				// different maps, so their keys cannot collide.
				cliext.TreeIterator found = ((cliext.impl.CurveMapReader)curve_holder_).find("Deformation_Size_Curve");
				cliext.TreeIterator end = ((cliext.impl.CurveMapReader)curve_holder_).end();
				// found equal to end means no curve is cached yet under this name, so a wrapper is
				// built and filled from the node.
				if(!found.op_Inequality(ref end))
				{
					Fenvarex.Bm3.SdkAdapter.CurveVector2d retval;
					retval = new Fenvarex.Bm3.SdkAdapter.CurveVector2d();
					Engine.Editor.CurveMap* target = (Engine.Editor.CurveMap*)retval.Impl();
					// The node's curve is copied into the wrapper's own CurveMap storage, so the
					// cached curve is detached from the node.
					Module1.CopyCurveMap(target, Module1.GetDeformationSizeCurve(impl_));
					((cliext.impl.CurveMapWriter)curve_holder_)["Deformation_Size_Curve"] = retval;
					return retval;
				}
				// A cached curve is returned without recopying from the node, so edits made on the
				// returned wrapper reach the node only when the wrapper is passed to the setter.
				return (Fenvarex.Bm3.SdkAdapter.CurveVector2d)cliext.TreeIterator.op_MemberSelection(ref found).second;
			}
			set
			{
				// The setter writes straight to the node, then copies the node's curve into the
				// wrapper cached in curve_holder_, so it agrees with the node after a set.
				Module1.SetDeformationSizeCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// Because SetDeformationSizeCurve runs first, the getter call here, if it has to
				// build the cache, already copies the new curve, and this line copies it once
				// more. Passing the cached wrapper back to the setter writes its curve to the node
				// and copies the result into that same storage. A null value throws at
				// value.Impl() before the node changes.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Deformation_Size_Curve.Impl(), Module1.GetDeformationSizeCurve(impl_));
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexLeftTop", "Value", "変形", "Deformation", "頂点 - 左上", "VertexLeftTop", "値", "値")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexLeftTop_Value")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexLeftTop_Value
		{
			// Each vertex property copies three floats into a fresh vector3d with w set to 1, like
			// CenterPosition, and all eight are read-only.
			get
			{
				// Left-top Value reads the pointer from GetVectorA; its Range partner reads
				// GetVectorB.
				float* source = (float*)Module1.GetVectorA(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexLeftTop", "Range", "変形", "Deformation", "頂点 - 左上", "VertexLeftTop", "ランダム幅", "ランダム幅")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexLeftTop_Range")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexLeftTop_Range
		{
			get
			{
				// Left-top Range, from GetVectorB; the letters run A to H in the order the eight
				// vertex properties are declared.
				float* source = (float*)Module1.GetVectorB(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexRightTop", "Value", "変形", "Deformation", "頂点 - 右上", "VertexRightTop", "値", "値")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexRightTop_Value")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexRightTop_Value
		{
			get
			{
				// Right-top Value uses GetVectorC, and its Range uses GetVectorD.
				float* source = (float*)Module1.GetVectorC(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexRightTop", "Range", "変形", "Deformation", "頂点 - 右上", "VertexRightTop", "ランダム幅", "ランダム幅")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexRightTop_Range")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexRightTop_Range
		{
			get
			{
				// Right-top Range, from GetVectorD.
				float* source = (float*)Module1.GetVectorD(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexLeftBottom", "Value", "変形", "Deformation", "頂点 - 左下", "VertexLeftBottom", "値", "値")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexLeftBottom_Value")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexLeftBottom_Value
		{
			get
			{
				// Left-bottom Value uses GetVectorE, and its Range uses GetVectorF.
				float* source = (float*)Module1.GetVectorE(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexLeftBottom", "Range", "変形", "Deformation", "頂点 - 左下", "VertexLeftBottom", "ランダム幅", "ランダム幅")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexLeftBottom_Range")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexLeftBottom_Range
		{
			get
			{
				// Left-bottom Range, from GetVectorF.
				float* source = (float*)Module1.GetVectorF(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexRightBottom", "Value", "変形", "Deformation", "頂点 - 右下", "VertexRightBottom", "値", "値")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexRightBottom_Value")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexRightBottom_Value
		{
			get
			{
				// Right-bottom Value uses GetVectorG, and its Range uses GetVectorH.
				float* source = (float*)Module1.GetVectorG(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute("Deformation_Basic_TransformType", new int[] { 2 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.VectorXYZ_F, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Deformation", "VertexRightBottom", "Range", "変形", "Deformation", "頂点 - 右下", "VertexRightBottom", "ランダム幅", "ランダム幅")]
		[System.Xml.Serialization.XmlElement("Deformation_VertexRightBottom_Range")]
		public virtual unsafe Fenvarex.Dnml.vector3d Deformation_VertexRightBottom_Range
		{
			get
			{
				// Right-bottom Range, from GetVectorH, the last of the eight vector accessors.
				float* source = (float*)Module1.GetVectorH(impl_);
				return new Fenvarex.Dnml.vector3d(source[0], source[1], source[2], 1f);
			}
		}
		/// <summary>
		/// QuadType names only EffectEmitter.Quad, ModelType only EffectEmitter.Model and
		/// StripeType only EffectEmitter.Stripe, one detail type for each of these emitter kinds.
		/// </summary>
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Quad")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Detail", "Basic", "QuadType", "詳細", "Detail", "基本", "Basic", "クアッドタイプ", "クアッドタイプ")]
		[System.Xml.Serialization.XmlElement("Detail_Basic_QuadType")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.QuadTypeConst Detail_Basic_QuadType
		{
			get
			{
				// Cast by number in both directions between the managed and Engine QuadTypeConst
				// enums, with no range check.
				return (Fenvarex.Bm3.SdkAdapter.QuadTypeConst)Module1.GetQuadType(impl_);
			}
			set
			{
				Module1.SetQuadType(impl_, (Engine.QuadTypeConst)(value));
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Model")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Detail", "Basic", "ModelType", "詳細", "Detail", "基本", "Basic", "モデルタイプ", "モデルタイプ")]
		[System.Xml.Serialization.XmlElement("Detail_Basic_ModelType")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.ModelTypeConst Detail_Basic_ModelType
		{
			get
			{
				// ModelType uses the same by-number cast to and from Engine.ModelTypeConst.
				return (Fenvarex.Bm3.SdkAdapter.ModelTypeConst)Module1.GetModelType(impl_);
			}
			set
			{
				Module1.SetModelType(impl_, (Engine.ModelTypeConst)(value));
			}
		}
		[Fenvarex.Bm3.General.TypeFilterAttribute((string)null, new int[] { 0 })]
		[Fenvarex.Bm3.General.DataNodeParameterAttribute("EffectEmitter.Stripe")]
		[Fenvarex.Bm3.General.ParameterAdditionAttribute(Channel = "", Category = "", V4Category = "", V4Label = "", Label = "", NumberType = Fenvarex.Bm3.General.NumberType.Int, CurveKind = Fenvarex.Bm3.General.CurveKindType.None, IgnoreClassName = "")]
		[Fenvarex.Bm3.General.GroupUnitParameterAttribute("Detail", "Basic", "StripeType", "詳細", "Detail", "基本", "Basic", "ストライプタイプ", "ストライプタイプ")]
		[System.Xml.Serialization.XmlElement("Detail_Basic_StripeType")]
		public virtual unsafe Fenvarex.Bm3.SdkAdapter.StripeTypeConst Detail_Basic_StripeType
		{
			get
			{
				// StripeType uses the same by-number cast, here with Engine.StripeTypeConst on the
				// native side.
				return (Fenvarex.Bm3.SdkAdapter.StripeTypeConst)Module1.GetStripeType(impl_);
			}
			set
			{
				Module1.SetStripeType(impl_, (Engine.StripeTypeConst)(value));
			}
		}
}
}
