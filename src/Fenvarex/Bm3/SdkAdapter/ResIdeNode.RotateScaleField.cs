/*
 * Exposes a native effect node's rotation, scale and collision-field parameters as managed
 * properties, each going through impl_ and static Module1 calls. There are three kinds of
 * property. Enum and bool accessors pass values straight through with casts. Read-only vector
 * properties copy three floats from a native pointer into a fresh vector3d whose fourth component
 * is 1. Curve properties copy a native curve into a CurveVector3d on first read and cache it in
 * the shared curve_holder_ map, keyed by the property's own name. Curve setters write the native
 * node first, then refresh that cached object by reading the property again.
 */
using System;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.Xml;

using cliext;

using Fenvarex.Dnml;
using Fenvarex.Bm3.CsUtility;
using Fenvarex.Bm3.CsUtility.Runtime.Serialization;
using Fenvarex.Bm3.General;

namespace Fenvarex.Bm3.SdkAdapter
{
	public partial class ResIdeNode :
		IDisposable,
		ISerializable
	{
		#region Animation
		
		//***************
		//* Animation
		//***************
		
		#region Rotate
		/// <summary>
		///  速度
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Rotate", "Speed", "Range", "回転", "Rotate", "速度", "Speed", "ランダム幅", "ランダム幅")]
		[TypeFilter("Rotate_Basic_RotateType", new int[]{(int)Engine.RotateTypeConst.RotateTypeConst_Vector, })]
		[XmlElement("Rotate_Speed_Range")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Rotate_Speed_Range
		{
			// Read-only: there is no setter, so this value cannot be changed through this
			// property.
			unsafe get
			{
				// The returned pointer is read as a float array, so it must point to at least
				// three contiguous floats.
				float* v = (float*)Module1.GetNodeVectorJ(impl_);
				// The three floats become x, y and z, and the fourth component is fixed at 1. For
				// example, native values 2, 0.5, 3 give vector3d(2, 0.5, 3, 1). A new vector3d is
				// built on every read.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  速度
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Rotate", "Speed", "Curve", "回転", "Rotate", "速度", "Speed", "カーブ", "カーブ")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		[XmlElement("Rotate_Speed_Curve")]
		[TypeFilter("Rotate_Basic_RotateType", new int[]{(int)Engine.RotateTypeConst.RotateTypeConst_Curve, })]
		public virtual CurveVector3d Rotate_Speed_Curve
		{
			unsafe get
			{
				// The lookup key is the literal property name. Renaming it in only one of the
				// getter's two uses (find and store) would make every read build a new copy.
				TreeIterator it = this.curve_holder_.find("Rotate_Speed_Curve");
				// A cached curve is returned as it is, so later reads give back the object made on
				// the first read. The setter copies each new native curve into that object.
				if( it != this.curve_holder_.end() ) return (CurveVector3d)it.@ref().second;
				
				// The new object gets its own curve storage, reached through Impl(). CopyCurveMap
				// fills that storage from the node, so the object holds a copy rather than the
				// native curve itself.
				CurveVector3d result = new CurveVector3d();
				// Impl() is cast to the engine's CurveMap type, so CurveVector3d must wrap exactly
				// that native type for the copy to be valid.
				Engine.Editor.CurveMap* x =(Engine.Editor.CurveMap*)result.Impl();
				// CopyCurveMap takes the destination first and the source second: the node's
				// rotate-speed curve is copied into the new object.
				Module1.CopyCurveMap( x, Module1.GetRotateSpeedCurve(impl_));
				// The entry is stored before returning, so later calls take the early-return path
				// above instead of copying again.
				this.curve_holder_["Rotate_Speed_Curve"] = result;
				return result;
			}
			// A null value throws NullReferenceException at value.Impl(), before the node changes.
			unsafe set
			{
				// The native node is written, then copied into the curve_holder_ entry. The
				// getter's cache key and this setter must address the same native curve
				// as the getter reads.
				Module1.SetRotateSpeedCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// The assigned object is not stored in the cache. Reading Rotate_Speed_Curve here
				// returns the cached object, creating it from the already-updated node if absent,
				// and the node's curve is copied into it. For example, assigning B when object A
				// is cached leaves A cached with B's data, and later reads return A, not B.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Rotate_Speed_Curve.Impl(), Module1.GetRotateSpeedCurve(impl_));
			}
		}
		
		/// <summary>
		///  加速度初期値
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Rotate", "Acceleration", "Initial", "回転", "Rotate", "加速度", "Acceleration", "初期値", "初期値")]
		[TypeFilter("Rotate_Basic_RotateType", new int[]{(int)Engine.RotateTypeConst.RotateTypeConst_Vector, })]
		[XmlElement("Rotate_Acceleration_Initial")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Rotate_Acceleration_Initial
		{
			// Read-only and uncached, like the other vector properties: each read takes a new
			// snapshot of the node.
			unsafe get
			{
				// Reads a different native vector slot from Rotate_Speed_Range, with the same
				// three-float layout.
				float* v = (float*)Module1.GetNodeVectorK(impl_);
				// The fourth component is 1 here as well, whatever the native data holds beyond
				// the third float.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  加速度ランダム幅
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Rotate", "Acceleration", "Range", "回転", "Rotate", "加速度", "Acceleration", "ランダム幅", "ランダム幅")]
		[TypeFilter("Rotate_Basic_RotateType", new int[]{(int)Engine.RotateTypeConst.RotateTypeConst_Vector, })]
		[XmlElement("Rotate_Acceleration_Range")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Rotate_Acceleration_Range
		{
			// Read-only: changing the value requires going through the native node by other means.
			unsafe get
			{
				// Each GetNodeVector call returns its own slot, so this property and the others
				// map one-to-one onto native vectors.
				float* v = (float*)Module1.GetNodeVectorL(impl_);
				// For example, native values 0, 0, 0 give vector3d(0, 0, 0, 1).
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		#endregion
		
		#region Scale
		/// <summary>
		///  拡縮
		/// </summary>
		[XmlElement("Scale_Basic_ScaleType")]
		[TypeFilter(null, new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_None, })]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Basic", "ScaleType", "拡縮", "Scale", "基本", "Basic", "拡縮タイプ", "拡縮タイプ")]
		public virtual ScaleTypeConst Scale_Basic_ScaleType
		{
			// The int from the node is cast to the managed ScaleTypeConst by numeric value. Any
			// value without a named member still casts without error.
			unsafe get	{ return (ScaleTypeConst)Module1.GetScaleType(impl_); } 
			// The cast to the engine enum is also by number, so ScaleTypeConst and
			// Engine.ScaleTypeConst must keep the same numbering for a value to round-trip.
			unsafe set	{        Module1.SetScaleType(impl_, (Engine.ScaleTypeConst)value); } 
		}
		
		/// <summary>
		///  正方形
		/// </summary>
		[XmlElement("Scale_Basic_Square")]
		[GroupUnitParameter("Scale", "Basic", "Square", "拡縮", "Scale", "基本", "Basic", "正方形", "正方形")]
		[TypeFilter(null, new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_None, })]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", })]
		[ParameterAddition()]
		public virtual bool Scale_Basic_Square
		{
			// The native bool is marshalled as a single unsigned byte (U1), not the default
			// four-byte bool, so the native signature must use a one-byte type.
			[return: MarshalAsAttribute(UnmanagedType.U1)]
			unsafe get	{ return Module1.IsNodeScaleLocked(impl_); } 
			// The same one-byte marshalling is applied to the value passed to the setter.
			[param: MarshalAsAttribute(UnmanagedType.U1)]
			unsafe set	{        Module1.SetNodeScaleLocked(impl_, value); } 
		}
		
		/// <summary>
		///  初期値
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Value", "Initial", "拡縮", "Scale", "値", "Value", "初期値", "初期値")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_Vector, (int)Engine.ScaleTypeConst.ScaleTypeConst_SpeedCurve, (int)Engine.ScaleTypeConst.ScaleTypeConst_None, })]
		[XmlElement("Scale_Value_Initial")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Scale_Value_Initial
		{
			// Read-only vector snapshot. Its TypeFilter lists three scale-type values, not one.
			unsafe get
			{
				// Like the other vector getters, this relies on the pointer addressing at least
				// three floats.
				float* v = (float*)Module1.GetNodeVectorM(impl_);
				// A new object is built on each read, so reads taken at different times can differ
				// if the node changes in between.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  ランダム幅
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Value", "Range", "拡縮", "Scale", "値", "Value", "ランダム幅", "ランダム幅")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_Vector, (int)Engine.ScaleTypeConst.ScaleTypeConst_SpeedCurve, (int)Engine.ScaleTypeConst.ScaleTypeConst_None, })]
		[XmlElement("Scale_Value_Range")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Scale_Value_Range
		{
			// Read-only, built the same way as Scale_Value_Initial but from another slot.
			unsafe get
			{
				// Reads slot N. Keeping the getter-to-slot pairing matters because the names alone
				// do not show which native field is meant.
				float* v = (float*)Module1.GetNodeVectorN(impl_);
				// The w component is fixed at 1.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  カーブ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Value", "Curve", "拡縮", "Scale", "値", "Value", "カーブ", "カーブ")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_Curve, })]
		[XmlElement("Scale_Value_Curve")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual CurveVector3d Scale_Value_Curve
		{
			unsafe get
			{
				// The cache key matches this property's name. Scale_Speed_Curve uses a separate
				// key, so the two scale curves never share a cached object.
				TreeIterator it = this.curve_holder_.find("Scale_Value_Curve");
				// On a hit, no native read happens, so the returned object reflects the node as of
				// the first read or the last assignment through the setter.
				if( it != this.curve_holder_.end() ) return (CurveVector3d)it.@ref().second;
				
				// A miss creates the single object that will represent this curve from now on.
				CurveVector3d result = new CurveVector3d();
				Engine.Editor.CurveMap* x =(Engine.Editor.CurveMap*)result.Impl();
				// Same caching scheme as Rotate_Speed_Curve, using GetScaleValueCurve. The getter and
				// the setter must both use it.
				Module1.CopyCurveMap( x, Module1.GetScaleValueCurve(impl_));
				// The object is stored only after the copy has filled it, so a cached entry always
				// holds data copied from the node.
				this.curve_holder_["Scale_Value_Curve"] = result;
				return result;
			}
			// Writes the node from value, then refreshes the cached object. A null value throws at
			// value.Impl().
			unsafe set
			{
				// Must run before the refresh on the next line, or the cache would be filled with
				// the old native curve.
				Module1.SetScaleValueCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// Reading Scale_Value_Curve creates the cache entry if it is absent. The copy then
				// makes the cached object match the node. The assigned object itself is never
				// cached.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Scale_Value_Curve.Impl(), Module1.GetScaleValueCurve(impl_));
			}
		}
		
		/// <summary>
		///  速度初期値
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Speed", "Initial", "拡縮", "Scale", "速度", "Speed", "初期値", "初期値")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_Vector, })]
		[XmlElement("Scale_Speed_Initial")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Scale_Speed_Initial
		{
			// Read-only. Its TypeFilter names only the Vector scale type.
			unsafe get
			{
				// Slot O holds the three floats this property reports.
				float* v = (float*)Module1.GetNodeVectorO(impl_);
				// x, y and z come straight from the native floats, with w set to 1.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  速度ランダム幅
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Speed", "Range", "拡縮", "Scale", "速度", "Speed", "ランダム幅", "ランダム幅")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_Vector, })]
		[XmlElement("Scale_Speed_Range")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Scale_Speed_Range
		{
			// Read-only vector snapshot, uncached.
			unsafe get
			{
				// Slot P, read as at least three floats.
				float* v = (float*)Module1.GetNodeVectorP(impl_);
				// For example, native values 1, 1, 1 give vector3d(1, 1, 1, 1).
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  速度カーブ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Speed", "Curve", "拡縮", "Scale", "速度", "Speed", "カーブ", "カーブ")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_SpeedCurve, })]
		[XmlElement("Scale_Speed_Curve")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual CurveVector3d Scale_Speed_Curve
		{
			unsafe get
			{
				// The key is distinct from Scale_Value_Curve's, so each curve property keeps its
				// own cached object.
				TreeIterator it = this.curve_holder_.find("Scale_Speed_Curve");
				// A hit returns without reading the node.
				if( it != this.curve_holder_.end() ) return (CurveVector3d)it.@ref().second;
				
				// Created only on the first read for this key.
				CurveVector3d result = new CurveVector3d();
				Engine.Editor.CurveMap* x =(Engine.Editor.CurveMap*)result.Impl();
				// Uses GetScaleSpeedCurve. The getter and the setter must both use it.
				Module1.CopyCurveMap( x, Module1.GetScaleSpeedCurve(impl_));
				// Stores the object so later reads and the setter refresh share it.
				this.curve_holder_["Scale_Speed_Curve"] = result;
				return result;
			}
			// Native first, cache second, as in the other curve setters.
			unsafe set
			{
				// The node copies its curve from the assigned object's storage.
				Module1.SetScaleSpeedCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// The getter returns the cached object, or creates it from the updated node, and
				// the node's curve is copied into it.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Scale_Speed_Curve.Impl(), Module1.GetScaleSpeedCurve(impl_));
			}
		}
		
		/// <summary>
		///  加速度初期値
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Acceleration", "Initial", "拡縮", "Scale", "加速度", "Acceleration", "初期値", "初期値")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_Vector, })]
		[XmlElement("Scale_Acceleration_Initial")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Scale_Acceleration_Initial
		{
			// Read-only. The TypeFilter limits it to the Vector scale type.
			unsafe get
			{
				// Slot Q, read as three floats.
				float* v = (float*)Module1.GetNodeVectorQ(impl_);
				// The w component is 1, as in every vector getter here.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  加速度ランダム幅
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Scale", "Acceleration", "Range", "拡縮", "Scale", "加速度", "Acceleration", "ランダム幅", "ランダム幅")]
		[TypeFilter("Scale_Basic_ScaleType", new int[]{(int)Engine.ScaleTypeConst.ScaleTypeConst_Vector, })]
		[XmlElement("Scale_Acceleration_Range")]
		[DataNodeParameter(  new string[] { @"EffectNull", @"EffectEmitter.Quad", @"EffectEmitter.Particle", @"EffectEmitter.Model", @"EffectEmitter.Stripe", })]
		public virtual vector3d Scale_Acceleration_Range
		{
			// Read-only; the last scale vector.
			unsafe get
			{
				// Slot R, read as at least three floats.
				float* v = (float*)Module1.GetNodeVectorR(impl_);
				// A new vector3d is made on each read.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		#endregion
		#endregion
		
		#region Collision
		
		//***************
		//* Collision
		//***************
		
		#region Field
		/// <summary>
		///  形状タイプ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Basic", "FieldCollisionShapeType", "フィールド", "Field", "基本", "Basic", "形状タイプ", "形状タイプ")]
		[TypeFilter(null, new int[]{(int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Plane, })]
		[XmlElement("Field_Basic_FieldCollisionShapeType")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual FieldCollisionShapeTypeConst Field_Basic_FieldCollisionShapeType
		{
			// Casts by number from the native int to the managed enum. A value with no named
			// member is returned as a bare number.
			unsafe get	{ return (FieldCollisionShapeTypeConst)Module1.GetFieldCollisionShapeType(impl_); } 
			// The managed and engine enums must share numbering for this cast to pick the intended
			// engine value.
			unsafe set	{        Module1.SetFieldCollisionShapeType(impl_, (Engine.FieldCollisionShapeTypeConst)value); } 
		}
		
		/// <summary>
		///  平面タイプ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Basic", "FieldPlaneType", "フィールド", "Field", "基本", "Basic", "平面タイプ", "平面タイプ")]
		[TypeFilter("Field_Basic_FieldCollisionShapeType", new int[]{(int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Plane, })]
		[XmlElement("Field_Basic_FieldPlaneType")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual FieldPlaneTypeConst Field_Basic_FieldPlaneType
		{
			// The plane type is cast to the managed enum by numeric value.
			unsafe get	{ return (FieldPlaneTypeConst)Module1.GetFieldPlaneType(impl_); } 
			// Its TypeFilter names Field_Basic_FieldCollisionShapeType with Plane, tying this
			// property to that shape value.
			unsafe set	{        Module1.SetFieldPlaneType(impl_, (Engine.FieldPlaneTypeConst)value); } 
		}
		
		/// <summary>
		///  平面形状タイプ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Basic", "FieldPlaneShapeType", "フィールド", "Field", "基本", "Basic", "平面形状タイプ", "平面形状タイプ")]
		[TypeFilter("Field_Basic_FieldCollisionShapeType", new int[]{(int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Plane, })]
		[XmlElement("Field_Basic_FieldPlaneShapeType")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual FieldPlaneShapeTypeConst Field_Basic_FieldPlaneShapeType
		{
			// The plane shape type is passed through by numeric value.
			unsafe get	{ return (FieldPlaneShapeTypeConst)Module1.GetFieldPlaneShapeType(impl_); } 
			// Same cast rule as the other enum setters: the numbering must match across both enum
			// types.
			unsafe set	{        Module1.SetFieldPlaneShapeType(impl_, (Engine.FieldPlaneShapeTypeConst)value); } 
		}
		
		/// <summary>
		///  判定タイプ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Basic", "FieldJudgeType", "フィールド", "Field", "基本", "Basic", "判定タイプ", "判定タイプ")]
		[TypeFilter("Field_Basic_FieldCollisionShapeType", new int[]{(int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Collision, (int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Sphere, (int)Engine.FieldCollisionShapeTypeConst.FieldCollisionShapeTypeConst_Relative, })]
		[XmlElement("Field_Basic_FieldJudgeType")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual FieldJudgeTypeConst Field_Basic_FieldJudgeType
		{
			// The judge type is read as a number and cast to the managed enum.
			unsafe get	{ return (FieldJudgeTypeConst)Module1.GetFieldJudgeType(impl_); } 
			// Its TypeFilter lists the Collision, Sphere and Relative shape values, while the
			// plane properties list only Plane.
			unsafe set	{        Module1.SetFieldJudgeType(impl_, (Engine.FieldJudgeTypeConst)value); } 
		}
		
		/// <summary>
		///  サイズタイプ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Size", "FieldCollisionSizeType", "フィールド", "Field", "サイズ", "Size", "タイプ", "タイプ")]
		[TypeFilter(null, new int[]{(int)Engine.FieldCollisionSizeTypeConst.FieldCollisionSizeTypeConst_Vector, })]
		[XmlElement("Field_Size_FieldCollisionSizeType")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual FieldCollisionSizeTypeConst Field_Size_FieldCollisionSizeType
		{
			// The size type selects between Field_Size_Initial and Field_Size_Curve, according to
			// those properties' TypeFilter values.
			unsafe get	{ return (FieldCollisionSizeTypeConst)Module1.GetFieldCollisionSizeType(impl_); } 
			// The value is cast to the engine enum by number.
			unsafe set	{        Module1.SetFieldCollisionSizeType(impl_, (Engine.FieldCollisionSizeTypeConst)value); } 
		}
		
		/// <summary>
		///  サイズ初期値
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Size", "Initial", "フィールド", "Field", "サイズ", "Size", "初期値", "初期値")]
		[TypeFilter("Field_Size_FieldCollisionSizeType", new int[]{(int)Engine.FieldCollisionSizeTypeConst.FieldCollisionSizeTypeConst_Vector, })]
		[XmlElement("Field_Size_Initial")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual vector3d Field_Size_Initial
		{
			// Read-only collision size vector.
			unsafe get
			{
				// Slot S, read as three floats.
				float* v = (float*)Module1.GetNodeVectorS(impl_);
				// For example, native values 4, 4, 1 give vector3d(4, 4, 1, 1).
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  サイズカーブ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Size", "Curve", "フィールド", "Field", "サイズ", "Size", "カーブ", "カーブ")]
		[TypeFilter("Field_Size_FieldCollisionSizeType", new int[]{(int)Engine.FieldCollisionSizeTypeConst.FieldCollisionSizeTypeConst_Curve, })]
		[XmlElement("Field_Size_Curve")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual CurveVector3d Field_Size_Curve
		{
			unsafe get
			{
				// Cached under "Field_Size_Curve", separate from the position curve's key.
				TreeIterator it = this.curve_holder_.find("Field_Size_Curve");
				// A hit returns the cached copy without reading the node.
				if( it != this.curve_holder_.end() ) return (CurveVector3d)it.@ref().second;
				
				// Created only on the first read.
				CurveVector3d result = new CurveVector3d();
				// Uses the new object's own CurveMap storage as the copy destination.
				Engine.Editor.CurveMap* x =(Engine.Editor.CurveMap*)result.Impl();
				// Uses GetCollisionSizeCurve. The getter and the setter must both use it.
				Module1.CopyCurveMap( x, Module1.GetCollisionSizeCurve(impl_));
				// Later reads return this object.
				this.curve_holder_["Field_Size_Curve"] = result;
				// The caller receives the cached object itself, so edits to it stay in that copy
				// until it is assigned back through the setter.
				return result;
			}
			// A null value throws at value.Impl() before any native write.
			unsafe set
			{
				// Writes the node's collision size curve from the assigned object.
				Module1.SetCollisionSizeCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// Refreshes the cached object from the node, creating it if no read has happened
				// yet.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Field_Size_Curve.Impl(), Module1.GetCollisionSizeCurve(impl_));
			}
		}
		
		/// <summary>
		///  位置タイプ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Position", "FieldCollisionPositionType", "フィールド", "Field", "位置", "Position", "タイプ", "タイプ")]
		[TypeFilter(null, new int[]{(int)Engine.FieldCollisionPositionTypeConst.FieldCollisionPositionTypeConst_Vector, })]
		[XmlElement("Field_Position_FieldCollisionPositionType")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual FieldCollisionPositionTypeConst Field_Position_FieldCollisionPositionType
		{
			// The position type selects between Field_Position_Initial and Field_Position_Curve,
			// according to their TypeFilter values.
			unsafe get	{ return (FieldCollisionPositionTypeConst)Module1.GetFieldCollisionPositionType(impl_); } 
			// The value is cast to the engine enum by number.
			unsafe set	{        Module1.SetFieldCollisionPositionType(impl_, (Engine.FieldCollisionPositionTypeConst)value); } 
		}
		
		/// <summary>
		///  位置初期値
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Position", "Initial", "フィールド", "Field", "位置", "Position", "初期値", "初期値")]
		[TypeFilter("Field_Position_FieldCollisionPositionType", new int[]{(int)Engine.FieldCollisionPositionTypeConst.FieldCollisionPositionTypeConst_Vector, })]
		[XmlElement("Field_Position_Initial")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual vector3d Field_Position_Initial
		{
			// Read-only collision position vector.
			unsafe get
			{
				// Slot T, read as three floats.
				float* v = (float*)Module1.GetNodeVectorT(impl_);
				// The w component is fixed at 1.
				return new vector3d( v[0], v[1], v[2], 1f );
			}
		}
		
		/// <summary>
		///  位置カーブ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Position", "Curve", "フィールド", "Field", "位置", "Position", "カーブ", "カーブ")]
		[TypeFilter("Field_Position_FieldCollisionPositionType", new int[]{(int)Engine.FieldCollisionPositionTypeConst.FieldCollisionPositionTypeConst_Curve, })]
		[XmlElement("Field_Position_Curve")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual CurveVector3d Field_Position_Curve
		{
			unsafe get
			{
				// Cached under "Field_Position_Curve".
				TreeIterator it = this.curve_holder_.find("Field_Position_Curve");
				// A hit skips the native read.
				if( it != this.curve_holder_.end() ) return (CurveVector3d)it.@ref().second;
				
				// Built only on a cache miss.
				CurveVector3d result = new CurveVector3d();
				Engine.Editor.CurveMap* x =(Engine.Editor.CurveMap*)result.Impl();
				// This curve is stored in the node's collision position curve, the CurveMap at offset 880.
				// The getter and the setter must both use that curve, or a round trip will
				// lose edits.
				Module1.CopyCurveMap( x, Module1.GetCollisionPositionCurve(impl_));
				this.curve_holder_["Field_Position_Curve"] = result;
				// After the first read the cached object is returned. A value assigned through the
				// setter is written to the native state and copied into that object.
				return result;
			}
			unsafe set
			{
				// Writes the node's collision position curve from the assigned object.
				Module1.SetCollisionPositionCurve(impl_, (Engine.Editor.CurveMap*)value.Impl());
				// Copies the updated node curve into the cached object. As with the other curve
				// setters, value is not placed in the cache.
				Module1.CopyCurveMap((Engine.Editor.CurveMap*)Field_Position_Curve.Impl(), Module1.GetCollisionPositionCurve(impl_));
			}
		}
		
		/// <summary>
		///  傾きタイプ
		/// </summary>
		[ParameterAddition()]
		[GroupUnitParameter("Field", "Slope", "FieldCollisionSlopeType", "フィールド", "Field", "傾き", "Slope", "タイプ", "タイプ")]
		[TypeFilter(null, new int[]{(int)Engine.FieldCollisionSlopeTypeConst.FieldCollisionSlopeTypeConst_None, })]
		[XmlElement("Field_Slope_FieldCollisionSlopeType")]
		[DataNodeParameter(  new string[] { @"EffectField.Collision", })]
		public virtual FieldCollisionSlopeTypeConst Field_Slope_FieldCollisionSlopeType
		{
			// The slope type is cast to the managed enum by numeric value.
			unsafe get	{ return (FieldCollisionSlopeTypeConst)Module1.GetCollisionSlopeType(impl_); } 
			// The slope-type enums must share numbering across the managed and engine types.
			unsafe set	{        Module1.SetCollisionSlopeType(impl_, (Engine.FieldCollisionSlopeTypeConst)value); } 
		}
		#endregion
		#endregion
	}
}
