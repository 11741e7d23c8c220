namespace Engine
{
	// The native enums behind the managed twins in Fenvarex.Bm3.SdkAdapter (Enums.cs). They are
	// stored as 4-byte ints at fixed node offsets and converted to and from the twins by plain numeric
	// casts, so every value equals the twin's value. Only the members src/ names are declared; the
	// comment after each gives the twin member with the same number.

	public enum BlendAlphaTypeConst : int
	{
	}

	public enum BlendTypeConst : int
	{
	}

	public enum ColorTypeConst : int
	{
	}

	public enum DepthTestTypeConst : int
	{
	}

	public enum EmitterTypeConst : int
	{
	}

	public enum ExpirationTypeConst : int
	{
	}

	public enum FieldAreaTypeConst : int
	{
	}

	public enum FieldCollisionPositionTypeConst : int
	{
		FieldCollisionPositionTypeConst_Vector = 0,	// twin Constant
		FieldCollisionPositionTypeConst_Curve = 1,	// twin Curve
	}

	/// <summary>
	/// The one filter naming Collision and Relative (Field_Basic_FieldJudgeType) lists Collision,
	/// Sphere, Relative, as the generate-shape filters list { 3, 2, 1 } = Cylinder, Sphere, Cube; so
	/// Collision takes the twin's Cylinder (2) and Relative its Cube (3). That filter holds all three
	/// non-plane shapes, so swapping the two would change nothing in src/.
	/// </summary>
	public enum FieldCollisionShapeTypeConst : int
	{
		FieldCollisionShapeTypeConst_Plane = 0,	// twin Plane
		FieldCollisionShapeTypeConst_Sphere = 1,	// twin Sphere
		FieldCollisionShapeTypeConst_Collision = 2,	// twin Cylinder
		FieldCollisionShapeTypeConst_Relative = 3,	// twin Cube
	}

	public enum FieldCollisionSizeTypeConst : int
	{
		FieldCollisionSizeTypeConst_Vector = 0,	// twin Constant
		FieldCollisionSizeTypeConst_Curve = 1,	// twin Curve
	}

	public enum FieldCollisionSlopeTypeConst : int
	{
		FieldCollisionSlopeTypeConst_None = 0,	// twin Constant
	}

	public enum FieldDirectionTypeConst : int
	{
	}

	public enum FieldInfluenceTypeConst : int
	{
	}

	public enum FieldJudgeTypeConst : int
	{
	}

	public enum FieldMagnitudeTypeConst : int
	{
	}

	public enum FieldPlaneShapeTypeConst : int
	{
	}

	public enum FieldPlaneTypeConst : int
	{
	}

	public enum FieldPositionTypeConst : int
	{
	}

	public enum FieldTypeConst : int
	{
	}

	public enum GenerateShapeTypeConst : int
	{
	}

	public enum GenerateTypeConst : int
	{
	}

	public enum KeyframeTypeConst : int
	{
	}

	public enum ModelTypeConst : int
	{
	}

	public enum NodeTypeConst : int
	{
	}

	public enum NormalTypeConst : int
	{
	}

	public enum QuadTypeConst : int
	{
	}

	public enum RandomSeedTypeConst : int
	{
	}

	public enum RotateParentNodeInfluenceTypeConst : int
	{
	}

	/// <summary>
	/// _Curve filters Rotate_Speed_Curve, which belongs to the CurveSpeed mode (3), as
	/// Translate_Speed_Curve { 3 } and Scale_Speed_Curve (ScaleTypeConst_SpeedCurve) do; the rotate
	/// value curve is filtered with a literal 2.
	/// </summary>
	public enum RotateTypeConst : int
	{
		RotateTypeConst_Vector = 1,	// twin NewtonDynamics
		RotateTypeConst_Curve = 3,	// twin CurveSpeed
	}

	public enum ScaleParentNodeInfluenceTypeConst : int
	{
	}

	public enum ScaleTypeConst : int
	{
		ScaleTypeConst_None = 0,	// twin Constant
		ScaleTypeConst_Vector = 1,	// twin NewtonDynamics
		ScaleTypeConst_Curve = 2,	// twin CurveValue
		ScaleTypeConst_SpeedCurve = 3,	// twin CurveSpeed
	}

	public enum StripeTypeConst : int
	{
	}

	public enum TextureAddressTypeConst : int
	{
	}

	public enum TextureAnimationTypeConst : int
	{
	}

	public enum TextureCropAnimationTypeConst : int
	{
	}

	public enum TextureFilterTypeConst : int
	{
	}

	public enum TransformTypeConst : int
	{
	}

	public enum TranslateParentNodeInfluenceTypeConst : int
	{
	}

	public enum TranslateTypeConst : int
	{
	}
}
