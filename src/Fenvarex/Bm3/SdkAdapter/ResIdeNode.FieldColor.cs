/*
 * Exposes field and colour settings of a native effect node as managed properties, each reading or
 * writing through Module1 calls on the impl_ handle. Scalar, enum and boolean properties pass
 * values straight through. Enum values are converted by their underlying number between the
 * managed enum types and the Engine enum types. Vector and colour getters copy floats out of a
 * native pointer into a new managed value at once. Curve properties share curve_holder_: the first
 * read of a curve builds a managed curve seeded from the node and caches it under the property
 * name, later reads return that same object, and each setter writes the node first and then
 * refreshes the cached copy from it.
 */
using System;
using Fenvarex.Bm3.General;
using Fenvarex.G3d;
using Fenvarex.Dnml;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace Fenvarex.Bm3.SdkAdapter
{
		public partial class
		ResIdeNode: IDisposable, ISerializable
		{
			/// <summary>
			/// This property is read-only, so the value can only change through the native node.
			/// TypeFilter pairs it with the slope type property and the value 0, while the slope
			/// curve below uses 1.
			/// </summary>
			[XmlElement("Field_Slope_Initial")]
			[DataNodeParameter("EffectField.Collision")]
			[GroupUnitParameter("Field", "Slope", "Initial", "フィールド", "Field", "傾き", "Slope", "初期値", "初期値")]
			[ParameterAddition()]
			[TypeFilter("Field_Slope_FieldCollisionSlopeType", 0)]
			public virtual unsafe vector3d
			        Field_Slope_Initial {
				get {
					// The native pointer must supply at least three floats in x, y, z order. They
					// are copied into the returned vector at once, so the pointer is not held past
					// this call, and w is always 1.0f whatever the native side stores.
					float* v = (float*)Module1.GetCollisionSlopeVector( impl_ );
					return new vector3d( v[0], v[1], v[2], 1.0f );
				}
			}



			[XmlElement("Field_Slope_Curve")]
			[DataNodeParameter("EffectField.Collision")]
			[TypeFilter("Field_Slope_FieldCollisionSlopeType", 1)]
			[GroupUnitParameter("Field", "Slope", "Curve", "フィールド", "Field", "傾き", "Slope", "カーブ", "カーブ")]
			[ParameterAddition()]
			public virtual unsafe CurveVector3d
			        Field_Slope_Curve {
				// Looks up the curve cache by the property name. On a hit, the same CurveVector3d
				// instance is returned on every read, so edits made to it through Impl() change
				// data that every other reader of this property also sees.
				get {
					CurveVector3d retval = null;
					cliext.TreeIterator it = ((cliext.impl.CurveMapReader)curve_holder_).find( "Field_Slope_Curve" );
					cliext.TreeIterator end = ((cliext.impl.CurveMapReader)curve_holder_).end();
					if ( it.op_Inequality( ref end ) )
						retval = (CurveVector3d)cliext.TreeIterator.op_MemberSelection( ref it ).second;
					else
					{
						// On a miss, a new curve is created and its native map is filled from the
						// node's slope curve before it is cached. The first read therefore
						// reflects the node, and later reads skip the copy.
						retval = new CurveVector3d();
						Engine.Editor.CurveMap* vec = (Engine.Editor.CurveMap*)retval.Impl();
						Module1.CopyCurveMap( vec, Module1.GetCollisionSlopeCurve( impl_ ) );
						((cliext.impl.CurveMapWriter)curve_holder_)["Field_Slope_Curve"] = retval;
					}
					return retval;
				}
				// The setter writes the curve's native data into the node, then copies the node's
				// data into the cached entry in curve_holder_, so a later read shows it.
				set { Module1.SetCollisionSlopeCurve( impl_, (Engine.Editor.CurveMap*)value.Impl() ); Module1.CopyCurveMap( (Engine.Editor.CurveMap*)Field_Slope_Curve.Impl(), Module1.GetCollisionSlopeCurve( impl_ ) ); }
			}


			[XmlElement("Field_Judge_Reflection")]
			[DataNodeParameter("EffectField.Collision")]
			[GroupUnitParameter("Field", "Judge", "Reflection", "フィールド", "Field", "判定後処理", "Judge", "反射の割合", "反射の割合")]
			[TypeFilter(null, 0)]
			[ParameterAddition()]
			public virtual unsafe vector3d
			        Field_Judge_Reflection {
				get {
					// Three floats are read from the reflection vector, with w fixed at 1.0f. There is
					// no setter.
					float* v = (float*)Module1.GetReflectionVector( impl_ );
					return new vector3d( v[0], v[1], v[2], 1.0f );
				}
			}


			/// <summary>
			/// The magnitude initial value names this property in its TypeFilter with 0, and the
			/// magnitude curve names it with 1. It is listed for four field kinds.
			/// </summary>
			[XmlElement("Field_Magnitude_FieldMagnitudeType")]
			[DataNodeParameter("EffectField.Gravity", "EffectField.Wind", "EffectField.Radialpower", "EffectField.Deceleration")]
			[GroupUnitParameter("Field", "Magnitude", "FieldMagnitudeType", "フィールド", "Field", "強さ", "Magnitude", "タイプ", "タイプ")]
			[TypeFilter(null, 0)]
			[ParameterAddition()]
			public virtual unsafe FieldMagnitudeTypeConst
			        Field_Magnitude_FieldMagnitudeType {
				// The getter casts the native value to the managed enum by its underlying number,
				// so both enum types must keep the same numbering. A native value with no matching
				// name still comes back as a bare number.
				get { return ((FieldMagnitudeTypeConst)Module1.GetMagnitudeType( impl_ )); }
				// The setter casts the other way with no range check here, so whatever number the
				// managed value holds reaches the node unchanged.
				set { Module1.SetMagnitudeType( impl_, (Engine.FieldMagnitudeTypeConst)value ); }
			}


			[XmlElement("Field_Magnitude_Initial")]
			[DataNodeParameter("EffectField.Gravity", "EffectField.Wind", "EffectField.Radialpower", "EffectField.Deceleration")]
			[GroupUnitParameter("Field", "Magnitude", "Initial", "フィールド", "Field", "強さ", "Magnitude", "初期値", "初期値")]
			[ParameterAddition()]
			[TypeFilter("Field_Magnitude_FieldMagnitudeType", 0)]
			public virtual unsafe float
			        Field_Magnitude_Initial {
				// The float is passed through in both directions, with no clamping or validation
				// in this layer.
				get { return Module1.GetMagnitudeValue( impl_ ); }
				set { Module1.SetMagnitudeValue( impl_, value ); }
			}


			[XmlElement("Field_Magnitude_Curve")]
			[DataNodeParameter("EffectField.Gravity", "EffectField.Wind", "EffectField.Radialpower", "EffectField.Deceleration")]
			[TypeFilter("Field_Magnitude_FieldMagnitudeType", 1)]
			[GroupUnitParameter("Field", "Magnitude", "Curve", "フィールド", "Field", "強さ", "Magnitude", "カーブ", "カーブ")]
			[ParameterAddition()]
			public virtual unsafe CurveFloat
			        Field_Magnitude_Curve {
				// Unlike the vector curves, the cached object is a CurveFloat, and its native data
				// is a FloatCurveNative filled by CopyFloatCurve.
				get {
					CurveFloat retval = null;
					// This uses the same cache-or-seed pattern as the slope curve, with a float
					// curve seeded from the node's magnitude curve.
					cliext.TreeIterator it = ((cliext.impl.CurveMapReader)curve_holder_).find( "Field_Magnitude_Curve" );
					cliext.TreeIterator end = ((cliext.impl.CurveMapReader)curve_holder_).end();
					if ( it.op_Inequality( ref end ) )
						retval = (CurveFloat)cliext.TreeIterator.op_MemberSelection( ref it ).second;
					else
					{
						retval = new CurveFloat();
						Engine.Editor.FloatCurveNative* vec = (Engine.Editor.FloatCurveNative*)retval.Impl();
						Module1.CopyFloatCurve( vec, Module1.GetMagnitudeCurve( impl_ ) );
						((cliext.impl.CurveMapWriter)curve_holder_)["Field_Magnitude_Curve"] = retval;
					}
					return retval;
				}
				// Writes the new curve to the node, then reads Field_Magnitude_Curve. If nothing
				// was cached yet, that read seeds a new entry from the already-updated node, and
				// the copy then repeats the same data. If an entry existed, the copy overwrites
				// its native data, so a CurveFloat handed out earlier now shows the new curve. A
				// null value throws on Impl() before the node is touched.
				set { Module1.SetMagnitudeCurve( impl_, (Engine.Editor.FloatCurveNative*)value.Impl() ); Module1.CopyFloatCurve( (Engine.Editor.FloatCurveNative*)Field_Magnitude_Curve.Impl(), Module1.GetMagnitudeCurve( impl_ ) ); }
			}


			/// <summary>
			/// Damp is listed only for the Radialpower kind, and its TypeFilter names no type
			/// property, so it is not paired with the magnitude type.
			/// </summary>
			[XmlElement("Field_Magnitude_Damp")]
			[DataNodeParameter("EffectField.Radialpower")]
			[GroupUnitParameter("Field", "Magnitude", "Damp", "フィールド", "Field", "強さ", "Magnitude", "減衰の割合", "減衰の割合")]
			[TypeFilter(null, 0)]
			[ParameterAddition()]
			public virtual unsafe float
			        Field_Magnitude_Damp {
				get { return Module1.GetMagnitudeDamp( impl_ ); }
				set { Module1.SetMagnitudeDamp( impl_, value ); }
			}


			/// <summary>
			/// Area numbering differs from the other type properties here. Area initial names this
			/// property with 1 and area curve with 2, so the value 0 matches neither of them.
			/// </summary>
			[XmlElement("Field_Area_FieldAreaType")]
			[DataNodeParameter("EffectField.Radialpower")]
			[TypeFilter(null, 0)]
			[GroupUnitParameter("Field", "Area", "FieldAreaType", "フィールド", "Field", "範囲", "Area", "範囲タイプ", "タイプ")]
			[ParameterAddition()]
			public virtual unsafe FieldAreaTypeConst
			        Field_Area_FieldAreaType {
				get { return ((FieldAreaTypeConst)Module1.GetAreaType( impl_ )); }
				set { Module1.SetAreaType( impl_, (Engine.FieldAreaTypeConst)value ); }
			}


			[XmlElement("Field_Area_Initial")]
			[TypeFilter("Field_Area_FieldAreaType", 1)]
			[DataNodeParameter("EffectField.Radialpower")]
			[GroupUnitParameter("Field", "Area", "Initial", "フィールド", "Field", "範囲", "Area", "範囲", "範囲")]
			[ParameterAddition()]
			public virtual unsafe float
			        Field_Area_Initial {
				// The area value is read and written as a plain float on the node.
				get { return Module1.GetAreaValue( impl_ ); }
				set { Module1.SetAreaValue( impl_, value ); }
			}


			[XmlElement("Field_Area_Curve")]
			[DataNodeParameter("EffectField.Radialpower")]
			[TypeFilter("Field_Area_FieldAreaType", 2)]
			[GroupUnitParameter("Field", "Area", "Curve", "フィールド", "Field", "範囲", "Area", "範囲カーブ", "カーブ")]
			[ParameterAddition()]
			public virtual unsafe CurveFloat
			        Field_Area_Curve {
				// The curve is cached under its own key, apart from the magnitude entry, so the
				// two float curves never share one CurveFloat instance.
				get {
					CurveFloat retval = null;
					// The area curve is seeded from the node's area curve, which is
					// separate from the magnitude curve.
					cliext.TreeIterator it = ((cliext.impl.CurveMapReader)curve_holder_).find( "Field_Area_Curve" );
					cliext.TreeIterator end = ((cliext.impl.CurveMapReader)curve_holder_).end();
					if ( it.op_Inequality( ref end ) )
						retval = (CurveFloat)cliext.TreeIterator.op_MemberSelection( ref it ).second;
					else
					{
						retval = new CurveFloat();
						Engine.Editor.FloatCurveNative* vec = (Engine.Editor.FloatCurveNative*)retval.Impl();
						Module1.CopyFloatCurve( vec, Module1.GetAreaCurve( impl_ ) );
						((cliext.impl.CurveMapWriter)curve_holder_)["Field_Area_Curve"] = retval;
					}
					return retval;
				}
				// This setter keeps the same write-then-refresh order as the other curve setters.
				// The node is updated first, so the refresh copies the new data into the cached
				// entry rather than the old data.
				set { Module1.SetAreaCurve( impl_, (Engine.Editor.FloatCurveNative*)value.Impl() ); Module1.CopyFloatCurve( (Engine.Editor.FloatCurveNative*)Field_Area_Curve.Impl(), Module1.GetAreaCurve( impl_ ) ); }
			}


			/// <summary>
			/// This property is shared by the Gravity and Wind kinds. Direction initial pairs with
			/// it at 0, and direction curve at 1.
			/// </summary>
			[XmlElement("Field_Direction_FieldDirectionType")]
			[DataNodeParameter("EffectField.Gravity", "EffectField.Wind")]
			[GroupUnitParameter("Field", "Direction", "FieldDirectionType", "フィールド", "Field", "方向", "Direction", "タイプ", "タイプ")]
			[TypeFilter(null, 0)]
			[ParameterAddition()]
			public virtual unsafe FieldDirectionTypeConst
			        Field_Direction_FieldDirectionType {
				get { return ((FieldDirectionTypeConst)Module1.GetDirectionType( impl_ )); }
				set { Module1.SetDirectionType( impl_, (Engine.FieldDirectionTypeConst)value ); }
			}


			[XmlElement("Field_Direction_Initial")]
			[DataNodeParameter("EffectField.Gravity", "EffectField.Wind")]
			[GroupUnitParameter("Field", "Direction", "Initial", "フィールド", "Field", "方向", "Direction", "初期値", "初期値")]
			[ParameterAddition()]
			[TypeFilter("Field_Direction_FieldDirectionType", 0)]
			public virtual unsafe vector3d
			        Field_Direction_Initial {
				get {
					// Reads three floats from the node's direction vector and sets w to 1.0f. The
					// property has no setter.
					float* v = (float*)Module1.GetDirectionVector( impl_ );
					return new vector3d( v[0], v[1], v[2], 1.0f );
				}
			}


			[XmlElement("Field_Direction_Curve")]
			[DataNodeParameter("EffectField.Gravity", "EffectField.Wind")]
			[TypeFilter("Field_Direction_FieldDirectionType", 1)]
			[GroupUnitParameter("Field", "Direction", "Curve", "フィールド", "Field", "方向", "Direction", "カーブ", "カーブ")]
			[ParameterAddition()]
			public virtual unsafe CurveVector3d
			        Field_Direction_Curve {
				get {
					CurveVector3d retval = null;
					// The direction curve is seeded from the node's direction curve, which is
					// separate from the slope curve.
					cliext.TreeIterator it = ((cliext.impl.CurveMapReader)curve_holder_).find( "Field_Direction_Curve" );
					cliext.TreeIterator end = ((cliext.impl.CurveMapReader)curve_holder_).end();
					if ( it.op_Inequality( ref end ) )
						retval = (CurveVector3d)cliext.TreeIterator.op_MemberSelection( ref it ).second;
					else
					{
						// A missing entry is built as a CurveVector3d and filled by CopyCurveMap,
						// the same map type used for the slope curve.
						retval = new CurveVector3d();
						Engine.Editor.CurveMap* vec = (Engine.Editor.CurveMap*)retval.Impl();
						Module1.CopyCurveMap( vec, Module1.GetDirectionCurve( impl_ ) );
						((cliext.impl.CurveMapWriter)curve_holder_)["Field_Direction_Curve"] = retval;
					}
					return retval;
				}
				// The direction setter needs a non-null curve whose Impl() points at a CurveMap.
				// The node receives it first, and the cached entry is refreshed after.
				set { Module1.SetDirectionCurve( impl_, (Engine.Editor.CurveMap*)value.Impl() ); Module1.CopyCurveMap( (Engine.Editor.CurveMap*)Field_Direction_Curve.Impl(), Module1.GetDirectionCurve( impl_ ) ); }
			}


			/// <summary>
			/// This is the position type for Radialpower nodes. Centre initial pairs with it at 0,
			/// and centre curve at 1.
			/// </summary>
			[XmlElement("Field_CenterPosition_FieldPositionType")]
			[DataNodeParameter("EffectField.Radialpower")]
			[TypeFilter(null, 0)]
			[GroupUnitParameter("Field", "CenterPosition", "FieldPositionType", "フィールド", "Field", "中心位置", "CenterPosition", "タイプ", "タイプ")]
			[ParameterAddition()]
			public virtual unsafe FieldPositionTypeConst
			        Field_CenterPosition_FieldPositionType {
				get { return ((FieldPositionTypeConst)Module1.GetPositionType( impl_ )); }
				set { Module1.SetPositionType( impl_, (Engine.FieldPositionTypeConst)value ); }
			}


			[XmlElement("Field_CenterPosition_Initial")]
			[DataNodeParameter("EffectField.Radialpower")]
			[GroupUnitParameter("Field", "CenterPosition", "Initial", "フィールド", "Field", "中心位置", "CenterPosition", "初期値", "初期値")]
			[ParameterAddition()]
			[TypeFilter("Field_CenterPosition_FieldPositionType", 0)]
			public virtual unsafe vector3d
			        Field_CenterPosition_Initial {
				get {
					// The three position floats are copied out at once, with w forced to 1.0f.
					float* v = (float*)Module1.GetPositionVector( impl_ );
					return new vector3d( v[0], v[1], v[2], 1.0f );
				}
			}


			[XmlElement("Field_CenterPosition_Curve")]
			[DataNodeParameter("EffectField.Radialpower")]
			[TypeFilter("Field_CenterPosition_FieldPositionType", 1)]
			[GroupUnitParameter("Field", "CenterPosition", "Curve", "フィールド", "Field", "中心位置", "CenterPosition", "カーブ", "カーブ")]
			[ParameterAddition()]
			public virtual unsafe CurveVector3d
			        Field_CenterPosition_Curve {
				get {
					CurveVector3d retval = null;
					// The centre-position curve is seeded from the node's centre-position curve.
					cliext.TreeIterator it = ((cliext.impl.CurveMapReader)curve_holder_).find( "Field_CenterPosition_Curve" );
					cliext.TreeIterator end = ((cliext.impl.CurveMapReader)curve_holder_).end();
					if ( it.op_Inequality( ref end ) )
						retval = (CurveVector3d)cliext.TreeIterator.op_MemberSelection( ref it ).second;
					else
					{
						// The entry is seeded once from GetCenterPositionCurve. After that, only
						// this property's setter refreshes the cached entry from the node.
						retval = new CurveVector3d();
						Engine.Editor.CurveMap* vec = (Engine.Editor.CurveMap*)retval.Impl();
						Module1.CopyCurveMap( vec, Module1.GetCenterPositionCurve( impl_ ) );
						((cliext.impl.CurveMapWriter)curve_holder_)["Field_CenterPosition_Curve"] = retval;
					}
					return retval;
				}
				set { Module1.SetCenterPositionCurve( impl_, (Engine.Editor.CurveMap*)value.Impl() ); Module1.CopyCurveMap( (Engine.Editor.CurveMap*)Field_CenterPosition_Curve.Impl(), Module1.GetCenterPositionCurve( impl_ ) ); }
			}


			/// <summary>
			/// The enum is passed through using the same underlying-number cast as the other type
			/// properties.
			/// </summary>
			[XmlElement("Field_Influence_FieldInfluenceType")]
			[DataNodeParameter("EffectField.Radialpower")]
			[GroupUnitParameter("Field", "Influence", "FieldInfluenceType", "フィールド", "Field", "影響", "Influence", "タイプ", "タイプ")]
			[TypeFilter(null, 0)]
			[ParameterAddition()]
			public virtual unsafe FieldInfluenceTypeConst
			        Field_Influence_FieldInfluenceType {
				get { return ((FieldInfluenceTypeConst)Module1.GetInfluenceType( impl_ )); }
				set { Module1.SetInfluenceType( impl_, (Engine.FieldInfluenceTypeConst)value ); }
			}


			[XmlElement("Field_Option_Noise")]
			[DataNodeParameter("EffectField.Wind")]
			[GroupUnitParameter("Field", "Option", "Noise", "フィールド", "Field", "オプション", "Option", "ノイズ", "ノイズ")]
			[ParameterAddition()]
			[TypeFilter(null, 0)]
			public virtual unsafe float
			        Field_Option_Noise {
				// Noise is listed only for the Wind kind and is passed through as a float without
				// checks.
				get { return Module1.GetNoise( impl_ ); }
				set { Module1.SetNoise( impl_, value ); }
			}


			/// <summary>
			/// The colour type is listed for all four emitter kinds. Centre value, centre range and
			/// the vertex colours pair with it at 0, and the centre curve at 1.
			/// </summary>
			[XmlElement("Color_Basic_ColorType")]
			[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Particle", "EffectEmitter.Model", "EffectEmitter.Stripe")]
			[GroupUnitParameter("Color", "Basic", "ColorType", "色", "Color", "基本", "Basic", "色タイプ", "色タイプ")]
			[ParameterAddition()]
			[TypeFilter(null, 0)]
			public virtual unsafe ColorTypeConst
			        Color_Basic_ColorType {
				get { return ((ColorTypeConst)Module1.GetColorType( impl_ )); }
				set { Module1.SetColorType( impl_, (Engine.ColorTypeConst)value ); }
			}


			[XmlElement("Color_Basic_Flat")]
			[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Stripe")]
			[GroupUnitParameter("Color", "Basic", "Flat", "色", "Color", "基本", "Basic", "フラット", "フラット")]
			[ParameterAddition()]
			[TypeFilter(null, 0)]
			public virtual unsafe bool
				Color_Basic_Flat {
				// Flat is listed only for Quad and Stripe emitters, and its TypeFilter names no
				// type property.
				get { return Module1.GetColorFlat( impl_ ); }
				set { Module1.SetColorFlat( impl_, value ); }
			}


			[GroupUnitParameter("Color", "Center", "Value", "色", "Color", "中心", "Center", "値", "値")]
			[ParameterAddition()]
			[TypeFilter("Color_Basic_ColorType", 0)]
			[XmlElement("Color_Center_Value")]
			[DataNodeParameter("EffectEmitter.Particle", "EffectEmitter.Model")]
			public virtual unsafe color_rgba
			        Color_Center_Value {
				get {
					// The native colour must supply four floats in r, g, b, a order. All four,
					// including alpha, are taken as stored.
					float* v = (float*)Module1.GetCenterColorValue( impl_ );
					return new color_rgba( v[0], v[1], v[2], v[3] );
				}
			}



			[DataNodeParameter("EffectEmitter.Particle", "EffectEmitter.Model")]
			[XmlElement("Color_Center_Range")]
			[GroupUnitParameter("Color", "Center", "Range", "色", "Color", "中心", "Center", "ランダム幅", "ランダム幅")]
			[TypeFilter("Color_Basic_ColorType", 0)]
			[ParameterAddition()]
			public virtual unsafe color_rgba
			        Color_Center_Range {
				get {
					// The range uses the same four-float layout as the centre value but is read
					// from a separate native colour.
					float* v = (float*)Module1.GetCenterColorRange( impl_ );
					return new color_rgba( v[0], v[1], v[2], v[3] );
				}
			}


			/// <summary>
			/// Unlike the other properties, this ParameterAddition carries two color_rgba type
			/// names with argument arrays (0, 0, 0, 1) and (1, 1, 1, 1). The other properties pass
			/// no arguments.
			/// </summary>
			[XmlElement("Color_Center_Curve")]
			[DataNodeParameter("EffectEmitter.Particle", "EffectEmitter.Model")]
			[ParameterAddition("Fenvarex.Dnml.color_rgba", new object[] { 0.0f, 0.0f, 0.0f, 1.0f }, "Fenvarex.Dnml.color_rgba", new object[] { 1.0f, 1.0f, 1.0f, 1.0f })]
			[TypeFilter("Color_Basic_ColorType", 1)]
			[GroupUnitParameter("Color", "Center", "Curve", "色", "Color", "中心", "Center", "カーブ", "カーブ")]
			public virtual unsafe CurveColorRgb
			        Color_Center_Curve {
				get {
					CurveColorRgb retval = null;
					// The colour curve is seeded from the node's centre colour curve, and the setter writes
					// back to the same curve.
					cliext.TreeIterator it = ((cliext.impl.CurveMapReader)curve_holder_).find( "Color_Center_Curve" );
					cliext.TreeIterator end = ((cliext.impl.CurveMapReader)curve_holder_).end();
					if ( it.op_Inequality( ref end ) )
						retval = (CurveColorRgb)cliext.TreeIterator.op_MemberSelection( ref it ).second;
					else
					{
						// The new CurveColorRgb is filled through CopyChannelMap, so its Impl()
						// must point at a ChannelMap rather than a CurveMap.
						retval = new CurveColorRgb();
						Engine.Editor.ChannelMap* vec = (Engine.Editor.ChannelMap*)retval.Impl();
						Module1.CopyChannelMap( vec, Module1.GetCenterColorCurve( impl_ ) );
						((cliext.impl.CurveMapWriter)curve_holder_)["Color_Center_Curve"] = retval;
					}
					return retval;
				}
				// This setter keeps the same write-then-refresh order as the other curve setters,
				// using ChannelMap copies on both sides.
				set { Module1.SetCenterColorCurve( impl_, (Engine.Editor.ChannelMap*)value.Impl() ); Module1.CopyChannelMap( (Engine.Editor.ChannelMap*)Color_Center_Curve.Impl(), Module1.GetCenterColorCurve( impl_ ) ); }
			}


			/// <summary>
			/// The left-top vertex colour is read from GetColorA and is listed only for Quad and
			/// Stripe emitters.
			/// </summary>
			[XmlElement("Color_VertexLeftTop_Value")]
			[GroupUnitParameter("Color", "VertexLeftTop", "Value", "色", "Color", "頂点 - 左上", "VertexLeftTop", "値", "値")]
			[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Stripe")]
			[ParameterAddition()]
			[TypeFilter("Color_Basic_ColorType", 0)]
			public virtual unsafe color_rgba
			        Color_VertexLeftTop_Value {
				get {
					// Four floats are copied in r, g, b, a order. No setter exists, so this colour
					// is read-only here.
					float* v = (float*)Module1.GetColorA( impl_ );
					return new color_rgba( v[0], v[1], v[2], v[3] );
				}
			}


			/// <summary>
			/// The matching range is read from GetColorB, a different native source from the value
			/// above.
			/// </summary>
			[XmlElement("Color_VertexLeftTop_Range")]
			[GroupUnitParameter("Color", "VertexLeftTop", "Range", "色", "Color", "頂点 - 左上", "VertexLeftTop", "ランダム幅", "ランダム幅")]
			[ParameterAddition()]
			[DataNodeParameter("EffectEmitter.Quad", "EffectEmitter.Stripe")]
			[TypeFilter("Color_Basic_ColorType", 0)]
			public virtual unsafe color_rgba
			        Color_VertexLeftTop_Range {
				get {
					float* v = (float*)Module1.GetColorB( impl_ );
					return new color_rgba( v[0], v[1], v[2], v[3] );
				}
			}
		}//end class ResIdeNode
}//end namespace
