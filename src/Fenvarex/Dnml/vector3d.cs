using System;

namespace Fenvarex.Dnml
{
	/// <summary>
	/// A four-component vector; the adapter fills W with 1 for positions.
	/// </summary>
	[Serializable]
	public struct vector3d
	{
		public readonly float X;
		public readonly float Y;
		public readonly float Z;
		public readonly float W;

		public vector3d(float x, float y, float z, float w)
		{
			X = x;
			Y = y;
			Z = z;
			W = w;
		}
	}
}
