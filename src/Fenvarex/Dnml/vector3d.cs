using System;

namespace Fenvarex.Dnml
{
	/// <summary>
	/// A four-component vector; the adapter fills W with 1 for positions.
	/// </summary>
	[Serializable]
	public struct vector3d
	{
		public float X;
		public float Y;
		public float Z;
		public float W;

		public vector3d(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}
	}
}
