namespace Fenvarex.Bm3.General
{
	/// <summary>
	/// The kind of curve an editor offers for a property; None (0) is the default.
	/// </summary>
	public enum CurveKindType
	{
		None = 0,
		Difference,
		standard,
	}
}
