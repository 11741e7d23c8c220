/*
 * Implements the serialization and disposal halves of ResIdeNode. GetObjectData copies the node's
 * settings into a SerializationInfo, one entry per setting, keyed by a string equal to the
 * property name and grouped by section prefixes such as Generate, Translate, Color or Texture. A
 * formatter that honours ISerializable can then write the node. Dispose releases the node handle,
 * then the texture holder, then the curve holder, and each step runs even when an earlier one
 * throws. Dispose(false) instead calls only ReleaseNodeHandleCore and leaves the managed holders
 * alone.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using System.Runtime.Versioning;
using System.Security.Permissions;
using System.Xml.Serialization;

using cliext;
namespace Fenvarex.Bm3.SdkAdapter
{
	public partial class ResIdeNode : IDisposable, ISerializable
	{
		/// <summary>
		/// Writes each setting as a name/value entry. Anything reading this SerializationInfo looks
		/// up the string key, not the C# property name, so editing a key changes the stored format
		/// while reordering these lines does not. SerializationInfo.AddValue throws
		/// SerializationException when a key is already present, so the keys must stay distinct,
		/// including in any override that calls this method and adds entries of its own.
		/// </summary>
		public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Keys follow Section_Group_Setting and match the property names exactly; for example,
			// Basic_Meta_Name is the Name setting of the Meta group in the Basic section.
			info.AddValue("Basic_Meta_Name", Basic_Meta_Name);
			info.AddValue("Basic_Meta_NodeColor", Basic_Meta_NodeColor);
			info.AddValue("Basic_Meta_Display", Basic_Meta_Display);
			info.AddValue("Basic_Meta_Enable", Basic_Meta_Enable);
			info.AddValue("Basic_Meta_NodeType", Basic_Meta_NodeType);
			// Range entries sit beside their base value, such as ActiveStart with ActiveStartRange
			// and Life with LifeRange. Both are stored as separate entries, so a reader gets the
			// pair exactly as written.
			info.AddValue("Basic_Basic_EmitterType", Basic_Basic_EmitterType);
			info.AddValue("Basic_Basic_FieldType", Basic_Basic_FieldType);
			info.AddValue("Basic_Basic_ActiveStart", Basic_Basic_ActiveStart);
			info.AddValue("Basic_Basic_ActiveStartRange", Basic_Basic_ActiveStartRange);
			info.AddValue("Basic_Basic_Life", Basic_Basic_Life);
			info.AddValue("Basic_Basic_LifeRange", Basic_Basic_LifeRange);
			info.AddValue("Basic_Basic_ExpirationType", Basic_Basic_ExpirationType);
			info.AddValue("Basic_Basic_SortPriority", Basic_Basic_SortPriority);
			// Translate, rotate and scale each record their own parent-influence type.
			info.AddValue("Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType", Basic_ParentNodeInfluence_TranslateParentNodeInfluenceType);
			info.AddValue("Basic_ParentNodeInfluence_RotateParentNodeInfluenceType", Basic_ParentNodeInfluence_RotateParentNodeInfluenceType);
			info.AddValue("Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType", Basic_ParentNodeInfluence_ScaleParentNodeInfluenceType);
			// Constant-mode and timing-mode values are both stored whatever GenerateType holds,
			// because every AddValue call here is unconditional.
			info.AddValue("Generate_Basic_GenerateType", Generate_Basic_GenerateType);
			info.AddValue("Generate_Basic_RandomSeedType", Generate_Basic_RandomSeedType);
			info.AddValue("Generate_Basic_RandomSeed", Generate_Basic_RandomSeed);
			info.AddValue("Generate_Constant_GenerateCount", Generate_Constant_GenerateCount);
			info.AddValue("Generate_Constant_GenerateTime", Generate_Constant_GenerateTime);
			info.AddValue("Generate_Constant_EndlessRepeat", Generate_Constant_EndlessRepeat);
			info.AddValue("Generate_Constant_RepeatTime", Generate_Constant_RepeatTime);
			info.AddValue("Generate_Constant_Interval", Generate_Constant_Interval);
			info.AddValue("Generate_Constant_IntervalRange", Generate_Constant_IntervalRange);
			info.AddValue("Generate_Timing_EndlessRepeat", Generate_Timing_EndlessRepeat);
			info.AddValue("Generate_Timing_RepeatCount", Generate_Timing_RepeatCount);
			info.AddValue("Generate_Timing_Timing", Generate_Timing_Timing);
			// Shape settings are likewise written regardless of GenerateShapeType, and the
			// horizontal and vertical areas each keep a start and end angle.
			info.AddValue("GenerateShape_Basic_GenerateShapeType", GenerateShape_Basic_GenerateShapeType);
			info.AddValue("GenerateShape_Basic_Normal", GenerateShape_Basic_Normal);
			info.AddValue("GenerateShape_Area_Inside", GenerateShape_Area_Inside);
			info.AddValue("GenerateShape_Area_Outside", GenerateShape_Area_Outside);
			info.AddValue("GenerateShape_Area_Slope", GenerateShape_Area_Slope);
			info.AddValue("GenerateShape_HorizontalArea_StartAngle", GenerateShape_HorizontalArea_StartAngle);
			info.AddValue("GenerateShape_HorizontalArea_EndAngle", GenerateShape_HorizontalArea_EndAngle);
			info.AddValue("GenerateShape_VerticalArea_StartAngle", GenerateShape_VerticalArea_StartAngle);
			info.AddValue("GenerateShape_VerticalArea_EndAngle", GenerateShape_VerticalArea_EndAngle);
			// Translate, Rotate and Scale share one layout: a type selector, then Value, Speed and
			// Acceleration groups with Initial and Range entries. Value and Speed also carry a
			// Curve, but Acceleration does not.
			info.AddValue("Translate_Basic_TranslateType", Translate_Basic_TranslateType);
			info.AddValue("Translate_Value_Initial", Translate_Value_Initial);
			info.AddValue("Translate_Value_Range", Translate_Value_Range);
			info.AddValue("Translate_Value_Curve", Translate_Value_Curve);
			info.AddValue("Translate_Speed_Initial", Translate_Speed_Initial);
			info.AddValue("Translate_Speed_Range", Translate_Speed_Range);
			info.AddValue("Translate_Speed_Curve", Translate_Speed_Curve);
			info.AddValue("Translate_Acceleration_Initial", Translate_Acceleration_Initial);
			info.AddValue("Translate_Acceleration_Range", Translate_Acceleration_Range);
			info.AddValue("Rotate_Basic_RotateType", Rotate_Basic_RotateType);
			info.AddValue("Rotate_Value_Initial", Rotate_Value_Initial);
			info.AddValue("Rotate_Value_Range", Rotate_Value_Range);
			info.AddValue("Rotate_Value_Curve", Rotate_Value_Curve);
			info.AddValue("Rotate_Speed_Initial", Rotate_Speed_Initial);
			info.AddValue("Rotate_Speed_Range", Rotate_Speed_Range);
			info.AddValue("Rotate_Speed_Curve", Rotate_Speed_Curve);
			info.AddValue("Rotate_Acceleration_Initial", Rotate_Acceleration_Initial);
			info.AddValue("Rotate_Acceleration_Range", Rotate_Acceleration_Range);
			info.AddValue("Scale_Basic_ScaleType", Scale_Basic_ScaleType);
			// Square is the one entry Scale has beyond the Translate and Rotate layout.
			info.AddValue("Scale_Basic_Square", Scale_Basic_Square);
			info.AddValue("Scale_Value_Initial", Scale_Value_Initial);
			info.AddValue("Scale_Value_Range", Scale_Value_Range);
			info.AddValue("Scale_Value_Curve", Scale_Value_Curve);
			info.AddValue("Scale_Speed_Initial", Scale_Speed_Initial);
			info.AddValue("Scale_Speed_Range", Scale_Speed_Range);
			info.AddValue("Scale_Speed_Curve", Scale_Speed_Curve);
			info.AddValue("Scale_Acceleration_Initial", Scale_Acceleration_Initial);
			info.AddValue("Scale_Acceleration_Range", Scale_Acceleration_Range);
			// Most field groups pair a type selector with Initial and Curve entries, with
			// Magnitude adding Damp. Judge_Reflection, Influence and Option_Noise each stand
			// alone.
			info.AddValue("Field_Basic_FieldCollisionShapeType", Field_Basic_FieldCollisionShapeType);
			info.AddValue("Field_Basic_FieldPlaneType", Field_Basic_FieldPlaneType);
			info.AddValue("Field_Basic_FieldPlaneShapeType", Field_Basic_FieldPlaneShapeType);
			info.AddValue("Field_Basic_FieldJudgeType", Field_Basic_FieldJudgeType);
			info.AddValue("Field_Size_FieldCollisionSizeType", Field_Size_FieldCollisionSizeType);
			info.AddValue("Field_Size_Initial", Field_Size_Initial);
			info.AddValue("Field_Size_Curve", Field_Size_Curve);
			info.AddValue("Field_Position_FieldCollisionPositionType", Field_Position_FieldCollisionPositionType);
			info.AddValue("Field_Position_Initial", Field_Position_Initial);
			info.AddValue("Field_Position_Curve", Field_Position_Curve);
			info.AddValue("Field_Slope_FieldCollisionSlopeType", Field_Slope_FieldCollisionSlopeType);
			info.AddValue("Field_Slope_Initial", Field_Slope_Initial);
			info.AddValue("Field_Slope_Curve", Field_Slope_Curve);
			info.AddValue("Field_Judge_Reflection", Field_Judge_Reflection);
			info.AddValue("Field_Magnitude_FieldMagnitudeType", Field_Magnitude_FieldMagnitudeType);
			info.AddValue("Field_Magnitude_Initial", Field_Magnitude_Initial);
			info.AddValue("Field_Magnitude_Curve", Field_Magnitude_Curve);
			info.AddValue("Field_Magnitude_Damp", Field_Magnitude_Damp);
			info.AddValue("Field_Area_FieldAreaType", Field_Area_FieldAreaType);
			info.AddValue("Field_Area_Initial", Field_Area_Initial);
			info.AddValue("Field_Area_Curve", Field_Area_Curve);
			info.AddValue("Field_Direction_FieldDirectionType", Field_Direction_FieldDirectionType);
			info.AddValue("Field_Direction_Initial", Field_Direction_Initial);
			info.AddValue("Field_Direction_Curve", Field_Direction_Curve);
			info.AddValue("Field_CenterPosition_FieldPositionType", Field_CenterPosition_FieldPositionType);
			info.AddValue("Field_CenterPosition_Initial", Field_CenterPosition_Initial);
			info.AddValue("Field_CenterPosition_Curve", Field_CenterPosition_Curve);
			info.AddValue("Field_Influence_FieldInfluenceType", Field_Influence_FieldInfluenceType);
			info.AddValue("Field_Option_Noise", Field_Option_Noise);
			// Colour keeps a centre entry plus four vertex entries, each with Value, Range and
			// Curve, so 15 values follow the type and Flat entries.
			info.AddValue("Color_Basic_ColorType", Color_Basic_ColorType);
			info.AddValue("Color_Basic_Flat", Color_Basic_Flat);
			info.AddValue("Color_Center_Value", Color_Center_Value);
			info.AddValue("Color_Center_Range", Color_Center_Range);
			info.AddValue("Color_Center_Curve", Color_Center_Curve);
			info.AddValue("Color_VertexLeftTop_Value", Color_VertexLeftTop_Value);
			info.AddValue("Color_VertexLeftTop_Range", Color_VertexLeftTop_Range);
			info.AddValue("Color_VertexLeftTop_Curve", Color_VertexLeftTop_Curve);
			info.AddValue("Color_VertexRightTop_Value", Color_VertexRightTop_Value);
			info.AddValue("Color_VertexRightTop_Range", Color_VertexRightTop_Range);
			info.AddValue("Color_VertexRightTop_Curve", Color_VertexRightTop_Curve);
			info.AddValue("Color_VertexLeftBottom_Value", Color_VertexLeftBottom_Value);
			info.AddValue("Color_VertexLeftBottom_Range", Color_VertexLeftBottom_Range);
			info.AddValue("Color_VertexLeftBottom_Curve", Color_VertexLeftBottom_Curve);
			info.AddValue("Color_VertexRightBottom_Value", Color_VertexRightBottom_Value);
			info.AddValue("Color_VertexRightBottom_Range", Color_VertexRightBottom_Range);
			info.AddValue("Color_VertexRightBottom_Curve", Color_VertexRightBottom_Curve);
			info.AddValue("Blend_Basic_BlendType", Blend_Basic_BlendType);
			info.AddValue("Blend_Basic_BlendAlphaType", Blend_Basic_BlendAlphaType);
			info.AddValue("Blend_Basic_Alpha", Blend_Basic_Alpha);
			info.AddValue("Blend_Basic_Curve", Blend_Basic_Curve);
			info.AddValue("Material_Material_EnableLight", Material_Material_EnableLight);
			info.AddValue("Material_Material_NormalType", Material_Material_NormalType);
			info.AddValue("Material_DrawControl_Culling", Material_DrawControl_Culling);
			info.AddValue("Material_DrawControl_DepthWrite", Material_DrawControl_DepthWrite);
			info.AddValue("Material_DrawControl_DepthTestType", Material_DrawControl_DepthTestType);
			// Textures are recorded for layer 1 only, both here and in the model's texture layer
			// below.
			info.AddValue("Texture_Basic_Dummy", Texture_Basic_Dummy);
			info.AddValue("Texture_Layer1_PictureName", Texture_Layer1_PictureName);
			info.AddValue("Texture_Layer1_TextureAddressType", Texture_Layer1_TextureAddressType);
			info.AddValue("Texture_Layer1_TextureFilterType", Texture_Layer1_TextureFilterType);
			info.AddValue("Texture_Layer1_TextureAnimationType", Texture_Layer1_TextureAnimationType);
			info.AddValue("Texture_Layer1_AnimationSpeed", Texture_Layer1_AnimationSpeed);
			info.AddValue("Texture_Layer1_TextureCropAnimationType", Texture_Layer1_TextureCropAnimationType);
			info.AddValue("Texture_Layer1_HScrollSpeed", Texture_Layer1_HScrollSpeed);
			info.AddValue("Texture_Layer1_VScrollSpeed", Texture_Layer1_VScrollSpeed);
			info.AddValue("Texture_Layer1_Pattern", Texture_Layer1_Pattern);
			info.AddValue("Model_Basic_ModelName", Model_Basic_ModelName);
			info.AddValue("Model_TextureLayer1_HScrollSpeed", Model_TextureLayer1_HScrollSpeed);
			info.AddValue("Model_TextureLayer1_VScrollSpeed", Model_TextureLayer1_VScrollSpeed);
			info.AddValue("Model_TextureLayer1_TextureAddressType", Model_TextureLayer1_TextureAddressType);
			info.AddValue("Model_TextureLayer1_TextureFilterType", Model_TextureLayer1_TextureFilterType);
			// Deformation vertices store Value and Range but no Curve, unlike the colour vertices.
			info.AddValue("Deformation_Basic_TransformType", Deformation_Basic_TransformType);
			info.AddValue("Deformation_Basic_CenterPosition", Deformation_Basic_CenterPosition);
			info.AddValue("Deformation_Size_Value", Deformation_Size_Value);
			info.AddValue("Deformation_Size_Curve", Deformation_Size_Curve);
			info.AddValue("Deformation_VertexLeftTop_Value", Deformation_VertexLeftTop_Value);
			info.AddValue("Deformation_VertexLeftTop_Range", Deformation_VertexLeftTop_Range);
			info.AddValue("Deformation_VertexRightTop_Value", Deformation_VertexRightTop_Value);
			info.AddValue("Deformation_VertexRightTop_Range", Deformation_VertexRightTop_Range);
			info.AddValue("Deformation_VertexLeftBottom_Value", Deformation_VertexLeftBottom_Value);
			info.AddValue("Deformation_VertexLeftBottom_Range", Deformation_VertexLeftBottom_Range);
			info.AddValue("Deformation_VertexRightBottom_Value", Deformation_VertexRightBottom_Value);
			info.AddValue("Deformation_VertexRightBottom_Range", Deformation_VertexRightBottom_Range);
			// Detail entries close the list; a new key can go anywhere, since entries are looked
			// up by name.
			info.AddValue("Detail_Basic_QuadType", Detail_Basic_QuadType);
			info.AddValue("Detail_Basic_ModelType", Detail_Basic_ModelType);
			info.AddValue("Detail_Basic_StripeType", Detail_Basic_StripeType);
		}

		/// <summary>
		/// disposing is true when called from Dispose(), when the managed holders may still be
		/// touched; when it is false, only the native handle release runs.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{	// dispose of managed resources here
				// The nested try/finally blocks let each release step run even if an earlier one
				// throws. If more than one throws, only the last exception propagates, because an
				// exception raised in a finally block replaces the one in flight.
				try
				{	// Tidy managed objects
					ReleaseNodeHandle();
				}
				finally
				{
					// Textures are released before curves, and both come after the node handle
					// step.
					try
					{
						texture_holder_.Dispose();
					}
					finally
					{
						curve_holder_.Dispose();
					}
				}
			}
			else
			{	// dispose of unmanaged resources here
				// texture_holder_ and curve_holder_ are left untouched on this path, because
				// during finalization the managed objects they reference may already have been
				// finalized.
				ReleaseNodeHandleCore();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			// Suppressing finalization stops the runtime from running any finalizer of this object
			// later. If Dispose(true) throws, this line is skipped and finalization stays
			// registered.
			GC.SuppressFinalize(this);
		}
	}
}
