namespace Fenvarex.Bm3.General
{
	/// <summary>
	/// How an editor enters a property's value. Normal is the default (0), which
	/// default(NumberType) in the attribute arguments stands for.
	/// </summary>
	public enum NumberType
	{
		Normal = 0,
		Int,
		intType,
		Float,
		String,
		VectorXYZ_F,
		CurveVector,
		DataNode,
	}
}
