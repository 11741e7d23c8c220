using System;

namespace Fenvarex.Dnml
{
	/// <summary>
	/// A 4x4 float matrix, as DrawInfo stores and hands back.
	/// </summary>
	[Serializable]
	public class matrix44
	{
		public readonly float[] Elements = new float[16];
	}
}
