/*
 * Four-float vector and colour structs, laid out sequentially in field order for interop.
 */
using System.Runtime.InteropServices;

namespace MathLib
{
	[StructLayout(LayoutKind.Sequential)]
	public struct vector3d
	{
		public float x;
		public float y;
		public float z;
		public float w;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct Color4
	{
		public float r;
		public float g;
		public float b;
		public float a;
	}
}
