/*
 * Exposes one group of a native effect node's editor parameters as attributed managed properties:
 * four per-corner vertex colours, blending, material draw state and the first texture layer. Each
 * property reads and writes the native object behind impl_ through static Module1 functions.
 * Scalar and enum properties pass each get and set straight to the node, casting between the
 * managed enums and their Engine counterparts. Colour value and range properties only have getters
 * and rebuild a color_rgba from four native floats on every read. Curve properties keep one
 * managed copy per key in curve_holder_, keyed by the XML element name; setters write the native
 * curve first and then refresh that cached copy.
 */
namespace Fenvarex.Bm3.SdkAdapter
{
	using System.Security.Permissions;
	using Fenvarex.Dnml;
	using Fenvarex.Bm3.General;
	using System.Xml.Serialization;

    public unsafe partial class ResIdeNode
	{
#region プロパティ

        /// <summary>
		/// 色:頂点 - 左上:カーブ
		/// </summary>
		[XmlElement("Color_VertexLeftTop_Curve")]
		[TypeFilter("Color_Basic_ColorType", 1)]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Stripe")]
		[GroupUnitParameter("Color", "VertexLeftTop", "Curve", "色", "Color", "頂点 - 左上", "VertexLeftTop", "カーブ", "カーブ")]
		[ParameterAddition("Fenvarex.Dnml.color_rgba", new object[] { 0f, 0f, 0f, 1f }, "Fenvarex.Dnml.color_rgba", new object[] { 1f, 1f, 1f, 1f }, NumberType.Normal, CurveKindType.Difference)]
		public virtual CurveColorRgb Color_VertexLeftTop_Curve
		{
			// The getter has two paths. A hit in curve_holder_ returns the stored wrapper without
			// re-reading the node's curve. A miss builds a new wrapper from the node and stores
			// it.
			get
			{
				CurveColorRgb value;
				// The lookup key is the same string as the store key below. If the two ever
				// differed, every read would miss and build a fresh copy, and edits to a returned
				// wrapper would be lost on the next read.
				cliext.TreeIterator item = ((cliext.impl.CurveMapReader) curve_holder_).find("Color_VertexLeftTop_Curve");
				cliext.TreeIterator end = ((cliext.impl.CurveMapReader) curve_holder_).end();
				// find yields end() when the key is absent, so inequality means an entry exists.
				// The stored object is cast back to CurveColorRgb, which relies on only a
				// CurveColorRgb ever being stored under this key.
				if (item.op_Inequality(ref end))
					value = (CurveColorRgb) cliext.TreeIterator.op_MemberSelection(ref item).second;
				else
				{
					// On first access the curve is built from the node's left-top colour curve and then
					// stored under the same key. Later reads return that same cached object, so
					// the native list is copied only once per key.
					value = new CurveColorRgb();
					Engine.Editor.ChannelMap* floatgroup_curve;
					// The fresh wrapper's Impl() is treated as a ChannelMap pointer and becomes
					// the destination of the copy on the next line.
					floatgroup_curve = (Engine.Editor.ChannelMap*) value.Impl();
					// The new wrapper's map is the first argument and the node's curve is the
					// second. The setter uses the same order when it refreshes the cache from the
					// node.
					Module1.CopyChannelMap(floatgroup_curve, Module1.GetLeftTopColorCurve(impl_));
					((cliext.impl.CurveMapWriter) curve_holder_)["Color_VertexLeftTop_Curve"] = value;
				}
				// Callers get the shared cached instance, so changes made to it show up in later
				// reads. The getter itself never writes them back to the node; that happens only
				// when a curve is passed to the setter.
				return value;
			}
			// After a set, reads return the cached wrapper rather than the assigned object, unless
			// the assigned object was that wrapper to begin with.
			set
			{
				// This hands the curve's native ChannelMap to the node's left-top colour curve, then copies that into
				// the cached entry in curve_holder_.
				Module1.SetLeftTopColorCurve(impl_, (Engine.Editor.ChannelMap*) value.Impl());
				// Order matters here. The copy reads the node's curve after SetLeftTopColorCurve,
				// so the cache reflects the new curve; the reverse order would cache the old one.
				// If nothing is cached yet, reading the property first creates an entry from the
				// already-updated node curve, and this copy then repeats that.
				Module1.CopyChannelMap((Engine.Editor.ChannelMap*)Color_VertexLeftTop_Curve.Impl(), Module1.GetLeftTopColorCurve(impl_));
			}
		}


        /// <summary>
		/// 色:頂点 - 右上:値
		/// </summary>
		[XmlElement("Color_VertexRightTop_Value")]
		[TypeFilter("Color_Basic_ColorType", 0)]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Stripe")]
		[GroupUnitParameter("Color", "VertexRightTop", "Value", "色", "Color", "頂点 - 右上", "VertexRightTop", "値", "値")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual Fenvarex.Dnml.color_rgba Color_VertexRightTop_Value
		{
			// There is only a getter, so this colour cannot be assigned through the property.
			get
			{
				// GetColorC is called once per component. Elements 0 to 3 of the returned float
				// array go, in that order, into the color_rgba constructor, and nothing is cached
				// between reads.
				return new Fenvarex.Dnml.color_rgba(
					((float*) Module1.GetColorC(impl_))[0],
					((float*) Module1.GetColorC(impl_))[1],
					((float*) Module1.GetColorC(impl_))[2],
					((float*) Module1.GetColorC(impl_))[3]);
			}
		}


        /// <summary>
		/// 色:頂点 - 右上:ランダム幅
		/// </summary>
		[XmlElement("Color_VertexRightTop_Range")]
		[TypeFilter("Color_Basic_ColorType", 0)]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Stripe")]
		[GroupUnitParameter("Color", "VertexRightTop", "Range", "色", "Color", "頂点 - 右上", "VertexRightTop", "ランダム幅", "ランダム幅")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual Fenvarex.Dnml.color_rgba Color_VertexRightTop_Range
		{
			// The range counterpart of the right-top value is also get-only.
			get
			{
				// GetColorD supplies the range with the same four-float layout that GetColorC uses
				// for the value.
				return new Fenvarex.Dnml.color_rgba(
					((float*) Module1.GetColorD(impl_))[0],
					((float*) Module1.GetColorD(impl_))[1],
					((float*) Module1.GetColorD(impl_))[2],
					((float*) Module1.GetColorD(impl_))[3]);
			}
		}


        /// <summary>
		/// 色:頂点 - 右上:カーブ
		/// </summary>
		[XmlElement("Color_VertexRightTop_Curve")]
		[TypeFilter("Color_Basic_ColorType", 1)]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Stripe")]
		[GroupUnitParameter("Color", "VertexRightTop", "Curve", "色", "Color", "頂点 - 右上", "VertexRightTop", "カーブ", "カーブ")]
		[ParameterAddition("Fenvarex.Dnml.color_rgba", new object[] { 0f, 0f, 0f, 1f }, "Fenvarex.Dnml.color_rgba", new object[] { 1f, 1f, 1f, 1f }, NumberType.Normal, CurveKindType.Difference)]
		public virtual CurveColorRgb Color_VertexRightTop_Curve
		{
			// The right-top curve getter mirrors the left-top one, differing only in its key and
			// in which native curve it copies from.
			get
			{
				CurveColorRgb value;
				// Same lazy pattern as the top-left curve, keyed by this property's XML element
				// name and copied from the node's right-top colour curve.
				cliext.TreeIterator item = ((cliext.impl.CurveMapReader) curve_holder_).find("Color_VertexRightTop_Curve");
				cliext.TreeIterator end = ((cliext.impl.CurveMapReader) curve_holder_).end();
				// A found entry is returned as is. The native right-top curve is read only on a
				// miss or inside the setter.
				if (item.op_Inequality(ref end))
					value = (CurveColorRgb) cliext.TreeIterator.op_MemberSelection(ref item).second;
				else
				{
					// A wrapper is created only on a miss, so each key holds at most one
					// CurveColorRgb while its entry stays in curve_holder_.
					value = new CurveColorRgb();
					Engine.Editor.ChannelMap* floatgroup_curve;
					floatgroup_curve = (Engine.Editor.ChannelMap*) value.Impl();
					Module1.CopyChannelMap(floatgroup_curve, Module1.GetRightTopColorCurve(impl_));
					((cliext.impl.CurveMapWriter) curve_holder_)["Color_VertexRightTop_Curve"] = value;
				}
				// The same instance is returned to every caller for as long as the entry is
				// cached.
				return value;
			}
			set
			{
				// This writes the node's right-top colour curve, then copies it into the cached curve in curve_holder_.
				Module1.SetRightTopColorCurve(impl_, (Engine.Editor.ChannelMap*) value.Impl());
				// Reading Color_VertexRightTop_Curve here, instead of looking up curve_holder_
				// directly, makes sure a cache entry exists before the copy. The copy therefore
				// always has a wrapper to write into.
				Module1.CopyChannelMap((Engine.Editor.ChannelMap*)Color_VertexRightTop_Curve.Impl(), Module1.GetRightTopColorCurve(impl_));
			}
		}


        /// <summary>
		/// 色:頂点 - 左下:値
		/// </summary>
		[XmlElement("Color_VertexLeftBottom_Value")]
		[TypeFilter("Color_Basic_ColorType", 0)]
		[DataNodeParameter("EffectEmitter.Quad")]
		[GroupUnitParameter("Color", "VertexLeftBottom", "Value", "色", "Color", "頂点 - 左下", "VertexLeftBottom", "値", "値")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual Fenvarex.Dnml.color_rgba Color_VertexLeftBottom_Value
		{
			get
			{
				// The float pointer from GetColorE is indexed 0 to 3 with no length check. The
				// native side must therefore provide at least four floats at that address.
				return new Fenvarex.Dnml.color_rgba(
					((float*) Module1.GetColorE(impl_))[0],
					((float*) Module1.GetColorE(impl_))[1],
					((float*) Module1.GetColorE(impl_))[2],
					((float*) Module1.GetColorE(impl_))[3]);
			}
		}


        /// <summary>
		/// 色:頂点 - 左下:ランダム幅
		/// </summary>
		[XmlElement("Color_VertexLeftBottom_Range")]
		[TypeFilter("Color_Basic_ColorType", 0)]
		[DataNodeParameter("EffectEmitter.Quad")]
		[GroupUnitParameter("Color", "VertexLeftBottom", "Range", "色", "Color", "頂点 - 左下", "VertexLeftBottom", "ランダム幅", "ランダム幅")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual Fenvarex.Dnml.color_rgba Color_VertexLeftBottom_Range
		{
			get
			{
				// GetColorF supplies the left-bottom range, read component by component like the
				// other colour getters.
				return new Fenvarex.Dnml.color_rgba(
					((float*) Module1.GetColorF(impl_))[0],
					((float*) Module1.GetColorF(impl_))[1],
					((float*) Module1.GetColorF(impl_))[2],
					((float*) Module1.GetColorF(impl_))[3]);
			}
		}


        /// <summary>
		/// 色:頂点 - 左下:カーブ
		/// </summary>
		[XmlElement("Color_VertexLeftBottom_Curve")]
		[TypeFilter("Color_Basic_ColorType", 1)]
		[DataNodeParameter("EffectEmitter.Quad")]
		[GroupUnitParameter("Color", "VertexLeftBottom", "Curve", "色", "Color", "頂点 - 左下", "VertexLeftBottom", "カーブ", "カーブ")]
		[ParameterAddition("Fenvarex.Dnml.color_rgba", new object[] { 0f, 0f, 0f, 1f }, "Fenvarex.Dnml.color_rgba", new object[] { 1f, 1f, 1f, 1f }, NumberType.Normal, CurveKindType.Difference)]
		public virtual CurveColorRgb Color_VertexLeftBottom_Curve
		{
			// The left-bottom curve getter follows the same find, cast or create-and-store path as
			// the top corners.
			get
			{
				CurveColorRgb value;
				cliext.TreeIterator item = ((cliext.impl.CurveMapReader) curve_holder_).find("Color_VertexLeftBottom_Curve");
				cliext.TreeIterator end = ((cliext.impl.CurveMapReader) curve_holder_).end();
				// A hit casts the stored entry to CurveColorRgb. A miss falls through to seeding
				// from GetLeftBottomColorCurve.
				if (item.op_Inequality(ref end))
					value = (CurveColorRgb) cliext.TreeIterator.op_MemberSelection(ref item).second;
				else
				{
					value = new CurveColorRgb();
					Engine.Editor.ChannelMap* floatgroup_curve;
					floatgroup_curve = (Engine.Editor.ChannelMap*) value.Impl();
					// This is seeded from the node's left-bottom colour curve. The attributes tie this curve to Quad nodes
					// only, unlike the top corners, which also apply to Stripe.
					Module1.CopyChannelMap(floatgroup_curve, Module1.GetLeftBottomColorCurve(impl_));
					((cliext.impl.CurveMapWriter) curve_holder_)["Color_VertexLeftBottom_Curve"] = value;
				}
				// The returned wrapper is the cached one, whether it was found or just created.
				return value;
			}
			set
			{
				// This writes the node's left-bottom colour curve and copies it into the cached entry.
				Module1.SetLeftBottomColorCurve(impl_, (Engine.Editor.ChannelMap*) value.Impl());
				// The property read happens after SetLeftBottomColorCurve, so even a freshly
				// created cache entry starts from the new curve.
				Module1.CopyChannelMap((Engine.Editor.ChannelMap*)Color_VertexLeftBottom_Curve.Impl(), Module1.GetLeftBottomColorCurve(impl_));
			}
		}


        /// <summary>
		/// 色:頂点 - 右下:値
		/// </summary>
		[XmlElement("Color_VertexRightBottom_Value")]
		[TypeFilter("Color_Basic_ColorType", 0)]
		[DataNodeParameter("EffectEmitter.Quad")]
		[GroupUnitParameter("Color", "VertexRightBottom", "Value", "色", "Color", "頂点 - 右下", "VertexRightBottom", "値", "値")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual Fenvarex.Dnml.color_rgba Color_VertexRightBottom_Value
		{
			get
			{
				// GetColorG supplies the right-bottom value. Across this group, C through H map in
				// order to right-top value and range, left-bottom value and range, and
				// right-bottom value and range.
				return new Fenvarex.Dnml.color_rgba(
					((float*) Module1.GetColorG(impl_))[0],
					((float*) Module1.GetColorG(impl_))[1],
					((float*) Module1.GetColorG(impl_))[2],
					((float*) Module1.GetColorG(impl_))[3]);
			}
		}


        /// <summary>
		/// 色:頂点 - 右下:ランダム幅
		/// </summary>
		[GroupUnitParameter("Color", "VertexRightBottom", "Range", "色", "Color", "頂点 - 右下", "VertexRightBottom", "ランダム幅", "ランダム幅")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		[XmlElement("Color_VertexRightBottom_Range")]
		[TypeFilter("Color_Basic_ColorType", 0)]
		[DataNodeParameter("EffectEmitter.Quad")]
		public virtual Fenvarex.Dnml.color_rgba Color_VertexRightBottom_Range
		{
			get
			{
				// GetColorH supplies the right-bottom range, built in the same way from elements 0
				// to 3.
				return new Fenvarex.Dnml.color_rgba(
					((float*) Module1.GetColorH(impl_))[0],
					((float*) Module1.GetColorH(impl_))[1],
					((float*) Module1.GetColorH(impl_))[2],
					((float*) Module1.GetColorH(impl_))[3]);
			}
		}


        /// <summary>
		/// 色:頂点 - 右下:カーブ
		/// </summary>
		[XmlElement("Color_VertexRightBottom_Curve")]
		[TypeFilter("Color_Basic_ColorType", 1)]
		[DataNodeParameter("EffectEmitter.Quad")]
		[GroupUnitParameter("Color", "VertexRightBottom", "Curve", "色", "Color", "頂点 - 右下", "VertexRightBottom", "カーブ", "カーブ")]
		[ParameterAddition("Fenvarex.Dnml.color_rgba", new object[] { 0f, 0f, 0f, 1f }, "Fenvarex.Dnml.color_rgba", new object[] { 1f, 1f, 1f, 1f }, NumberType.Normal, CurveKindType.Difference)]
		public virtual CurveColorRgb Color_VertexRightBottom_Curve
		{
			get
			{
				CurveColorRgb value;
				// The key must stay identical to the one used in the store below so that reads
				// after the first find the cached wrapper.
				cliext.TreeIterator item = ((cliext.impl.CurveMapReader) curve_holder_).find("Color_VertexRightBottom_Curve");
				cliext.TreeIterator end = ((cliext.impl.CurveMapReader) curve_holder_).end();
				if (item.op_Inequality(ref end))
					value = (CurveColorRgb) cliext.TreeIterator.op_MemberSelection(ref item).second;
				else
				{
					value = new CurveColorRgb();
					Engine.Editor.ChannelMap* floatgroup_curve;
					floatgroup_curve = (Engine.Editor.ChannelMap*) value.Impl();
					// This is seeded from the node's right-bottom colour curve on first read and cached after that.
					Module1.CopyChannelMap(floatgroup_curve, Module1.GetRightBottomColorCurve(impl_));
					((cliext.impl.CurveMapWriter) curve_holder_)["Color_VertexRightBottom_Curve"] = value;
				}
				return value;
			}
			set
			{
				// This writes the node's right-bottom colour curve and copies it into the cached entry.
				Module1.SetRightBottomColorCurve(impl_, (Engine.Editor.ChannelMap*) value.Impl());
				// The cache refresh follows the native write, the same ordering as the other curve
				// setters.
				Module1.CopyChannelMap((Engine.Editor.ChannelMap*)Color_VertexRightBottom_Curve.Impl(), Module1.GetRightBottomColorCurve(impl_));
			}
		}


        /// <summary>
		/// ブレンド:ブレンドタイプ
		/// </summary>
		[GroupUnitParameter("Blend", "Basic", "BlendType", "ブレンド", "Blend", "基本", "Basic", "ブレンドタイプ", "ブレンドタイプ")]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		[XmlElement("Blend_Basic_BlendType")]
		[TypeFilter(null, 0)]
		public virtual BlendTypeConst Blend_Basic_BlendType
		{
			get
			{
				// The cast from the native value to BlendTypeConst does not check the range. A
				// native number that matches no named member still comes back as an unnamed
				// BlendTypeConst instead of failing.
				return (BlendTypeConst) Module1.GetBlendType(impl_);
			}
			set
			{
				// The managed value is cast to Engine.BlendTypeConst and passed on as is; unnamed
				// numeric values are not rejected here.
				Module1.SetBlendType(impl_, (Engine.BlendTypeConst)value);
			}
		}


        /// <summary>
		/// ブレンド:アルファタイプ
		/// </summary>
		[GroupUnitParameter("Blend", "Basic", "BlendAlphaType", "ブレンド", "Blend", "基本", "Basic", "アルファタイプ", "アルファタイプ")]
		[TypeFilter(null, 0)]
		[XmlElement("Blend_Basic_BlendAlphaType")]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual BlendAlphaTypeConst Blend_Basic_BlendAlphaType
		{
			get
			{
				// The alpha type is cast from the native enum in the same unchecked way as the
				// blend type.
				return (BlendAlphaTypeConst) Module1.GetBlendAlphaType(impl_);
			}
			set
			{
				// The value is cast back to Engine.BlendAlphaTypeConst with no validation before
				// it is written to the node.
				Module1.SetBlendAlphaType(impl_, (Engine.BlendAlphaTypeConst)value);
			}
		}


        /// <summary>
		/// ブレンド:アルファ
		/// </summary>
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
		[TypeFilter("Blend_Basic_BlendAlphaType", 0)]
		[GroupUnitParameter("Blend", "Basic", "Alpha", "ブレンド", "Blend", "基本", "Basic", "アルファ", "アルファ")]
		[XmlElement("Blend_Basic_Alpha")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual System.Single Blend_Basic_Alpha
		{
			get
			{
				// Alpha is a plain float passed straight through. Its TypeFilter names
				// Blend_Basic_BlendAlphaType with 0, while the blend curve below uses 1 on the
				// same key.
				return Module1.GetBlendAmount(impl_);
			}
			set
			{
				// No clamping or range check is applied before the float reaches SetBlendAmount.
				Module1.SetBlendAmount(impl_, value);
			}
		}


        /// <summary>
		/// ブレンド:カーブ
		/// </summary>
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
		[TypeFilter("Blend_Basic_BlendAlphaType", 1)]
		[GroupUnitParameter("Blend", "Basic", "Curve", "ブレンド", "Blend", "基本", "Basic", "カーブ", "カーブ")]
		[ParameterAddition("Fenvarex.Bm3.General.FloatCarry", new object[] { 0f }, "Fenvarex.Bm3.General.FloatCarry", new object[] { 1f }, NumberType.Normal, CurveKindType.Difference)]
		[XmlElement("Blend_Basic_Curve")]
		public virtual CurveFloat Blend_Basic_Curve
		{
			// The float curve getter has the same two paths as the colour curves. On a miss it
			// fills a new CurveFloat from GetBlendCurve and stores it under "Blend_Basic_Curve".
			get
			{
				CurveFloat value;
				// The float curve uses the same cache-by-name scheme, but over FloatCurveNative
				// and the node's blend curve instead of ChannelMap and the colour curves.
				cliext.TreeIterator item = ((cliext.impl.CurveMapReader) curve_holder_).find("Blend_Basic_Curve");
				cliext.TreeIterator end = ((cliext.impl.CurveMapReader) curve_holder_).end();
				// A found entry is cast to CurveFloat, so only a CurveFloat may be stored under
				// this key.
				if (item.op_Inequality(ref end))
					value = (CurveFloat) cliext.TreeIterator.op_MemberSelection(ref item).second;
				else
				{
					value = new CurveFloat();
					Engine.Editor.FloatCurveNative* floatgroup_curve;
					floatgroup_curve = (Engine.Editor.FloatCurveNative*) value.Impl();
					// The copy gives this curve its own native block. Only the setter pushes
					// changes back to the node's blend curve.
					Module1.CopyFloatCurve(floatgroup_curve, Module1.GetBlendCurve(impl_));
					((cliext.impl.CurveMapWriter) curve_holder_)["Blend_Basic_Curve"] = value;
				}
				// Every caller receives the one cached CurveFloat for this key.
				return value;
			}
			set
			{
				// This writes the node's blend curve and refreshes the cached curve from it.
				Module1.SetBlendCurve(impl_, (Engine.Editor.FloatCurveNative*) value.Impl());
				// The property read creates the cache entry if it is missing, then CopyFloatCurve
				// overwrites it with the node's curve as it stands after SetBlendCurve.
				Module1.CopyFloatCurve((Engine.Editor.FloatCurveNative*)Blend_Basic_Curve.Impl(), Module1.GetBlendCurve(impl_));
			}
		}


        /// <summary>
		/// マテリアル:ライト有効
		/// </summary>
		[XmlElement("Material_Material_EnableLight")]
		[GroupUnitParameter("Material", "Material", "EnableLight", "マテリアル", "Material", "マテリアル", "Material", "ライト有効", "ライト有効")]
		[DataNodeParameter("Dummy")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		[TypeFilter(null, 0)]
		public virtual System.Boolean Material_Material_EnableLight
		{
			get
			{
				// The lighting flag is read from the node on every access, with no managed copy.
				return Module1.GetEnableLight(impl_);
			}
			set
			{
				// The flag is written straight to the node, so the next get reflects it
				// immediately.
				Module1.SetEnableLight(impl_, value);
			}
		}


        /// <summary>
		/// マテリアル:法線
		/// </summary>
		[XmlElement("Material_Material_NormalType")]
		[TypeFilter(null, 0)]
		[GroupUnitParameter("Material", "Material", "NormalType", "マテリアル", "Material", "マテリアル", "Material", "法線", "法線")]
		[DataNodeParameter("Dummy")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual NormalTypeConst Material_Material_NormalType
		{
			get
			{
				// The native normal type is cast to NormalTypeConst without checking that it names
				// a member.
				return (NormalTypeConst) Module1.GetNormalType(impl_);
			}
			set
			{
				// The managed normal type is cast to Engine.NormalTypeConst and written as is.
				Module1.SetNormalType(impl_, (Engine.NormalTypeConst)value);
			}
		}


        /// <summary>
		/// マテリアル:カリング
		/// </summary>
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		[TypeFilter(null, 0)]
		[GroupUnitParameter("Material", "DrawControl", "Culling", "マテリアル", "Material", "描画制御", "DrawControl", "カリング", "カリング")]
		[XmlElement("Material_DrawControl_Culling")]
		public virtual System.Boolean Material_DrawControl_Culling
		{
			get
			{
				// Culling is a boolean passed straight through to and from the node.
				return Module1.GetCulling(impl_);
			}
			set
			{
				Module1.SetCulling(impl_, value);
			}
		}


        /// <summary>
		/// マテリアル:深度書き込み
		/// </summary>
		[TypeFilter(null, 0)]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
		[GroupUnitParameter("Material", "DrawControl", "DepthWrite", "マテリアル", "Material", "描画制御", "DrawControl", "深度書き込み", "深度書き込み")]
		[XmlElement("Material_DrawControl_DepthWrite")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual System.Boolean Material_DrawControl_DepthWrite
		{
			get
			{
				// Depth write is a boolean read directly from the node on each get.
				return Module1.GetDepthWrite(impl_);
			}
			set
			{
				// The new depth-write flag goes to the node without any caching.
				Module1.SetDepthWrite(impl_, value);
			}
		}


        /// <summary>
		/// マテリアル:深度テスト
		/// </summary>
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		[XmlElement("Material_DrawControl_DepthTestType")]
		[GroupUnitParameter("Material", "DrawControl", "DepthTestType", "マテリアル", "Material", "描画制御", "DrawControl", "深度テスト", "深度テスト")]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
		[TypeFilter(null, 0)]
		public virtual DepthTestTypeConst Material_DrawControl_DepthTestType
		{
			get
			{
				// The native depth test type is cast to DepthTestTypeConst with no range check.
				return (DepthTestTypeConst) Module1.GetDepthTestType(impl_);
			}
			set
			{
				// The value is cast back to Engine.DepthTestTypeConst before it is written.
				Module1.SetDepthTestType(impl_, (Engine.DepthTestTypeConst)value);
			}
		}


        /// <summary>
		/// テクスチャ:ダミー
		/// </summary>
		[GroupUnitParameter("Texture", "Basic", "Dummy", "テクスチャ", "Texture", "基本", "Basic", "ダミー", "ダミー")]
		[XmlElement("Texture_Basic_Dummy")]
		[DataNodeParameter("Dummy")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		[TypeFilter(null, 0)]
		public virtual System.String Texture_Basic_Dummy
		{
			// Three calls are chained here: GetTextureDummy gets the dummy object from the node,
			// GetText gets its native text, and ToManagedString turns that into a new managed
			// string.
			get
			{
				// This property is read-only. The string is converted from the native text in
				// the node's texture dummy on every read.
				return Module1.ToManagedString(Module1.GetText(Module1.GetTextureDummy(impl_)));
			}
		}


        /// <summary>
		/// テクスチャ:画像名
		/// </summary>
		[XmlElement("Texture_Layer1_PictureName")]
		[GroupUnitParameter("Texture", "Layer1", "PictureName", "テクスチャ", "Texture", "レイヤー１", "Layer1", "画像名", "画像名")]
		[TypeFilter(null, 0)]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual System.String Texture_Layer1_PictureName
		{
			// The picture name uses the same GetText and ToManagedString chain, starting from
			// GetPictureName.
			get
			{
				// This property is read-only. It is converted from the node's picture name on each read, so
				// the editor cannot set the picture name through this property.
				return Module1.ToManagedString(Module1.GetText(Module1.GetPictureName(impl_)));
			}
		}


        /// <summary>
		/// テクスチャ:アドレッシング
		/// </summary>
		[XmlElement("Texture_Layer1_TextureAddressType")]
		[GroupUnitParameter("Texture", "Layer1", "TextureAddressType", "テクスチャ", "Texture", "レイヤー１", "Layer1", "アドレッシング", "アドレッシング")]
		[TypeFilter(null, 0)]
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual TextureAddressTypeConst Texture_Layer1_TextureAddressType
		{
			get
			{
				// The texture address type is cast from the native enum without validation.
				return (TextureAddressTypeConst) Module1.GetTextureAddressType(impl_);
			}
			set
			{
				// The managed address type is cast to Engine.TextureAddressTypeConst and written
				// to the node as is.
				Module1.SetTextureAddressType(impl_, (Engine.TextureAddressTypeConst)value);
			}
		}


        /// <summary>
		/// テクスチャ:フィルタ
		/// </summary>
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[GroupUnitParameter("Texture", "Layer1", "TextureFilterType", "テクスチャ", "Texture", "レイヤー１", "Layer1", "フィルタ", "フィルタ")]
		[TypeFilter(null, 0)]
		[XmlElement("Texture_Layer1_TextureFilterType")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual TextureFilterTypeConst Texture_Layer1_TextureFilterType
		{
			get
			{
				// The filter type is cast from the native value in the same unchecked way.
				return (TextureFilterTypeConst) Module1.GetTextureFilterType(impl_);
			}
			set
			{
				// Any TextureFilterTypeConst value, named or not, is cast and passed to
				// SetTextureFilterType.
				Module1.SetTextureFilterType(impl_, (Engine.TextureFilterTypeConst)value);
			}
		}


        /// <summary>
		/// テクスチャ:アニメーション
		/// </summary>
		[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Stripe")]
		[GroupUnitParameter("Texture", "Layer1", "TextureAnimationType", "テクスチャ", "Texture", "レイヤー１", "Layer1", "アニメーション", "アニメーション")]
		[TypeFilter(null, 0)]
		[XmlElement("Texture_Layer1_TextureAnimationType")]
		[ParameterAddition(null, null, null, null, NumberType.Normal, CurveKindType.Difference)]
		public virtual TextureAnimationTypeConst Texture_Layer1_TextureAnimationType
		{
			get
			{
				// The animation type is read from the node on each get and cast to the managed
				// enum.
				return (TextureAnimationTypeConst) Module1.GetTextureAnimationType(impl_);
			}
			set
			{
				// The value is cast to Engine.TextureAnimationTypeConst and written straight to
				// the node.
				Module1.SetTextureAnimationType(impl_, (Engine.TextureAnimationTypeConst)value);
			}
		}


#endregion
	};
}
