/*
 * A serializable RGBA colour of four floats, set in order by its constructor.
 */
using System;

namespace Fenvarex.Dnml
{
	[Serializable]
	public struct color_rgba
	{
		public float R;
		public float G;
		public float B;
		public float A;

		public color_rgba(float r, float g, float b, float a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}
	}
}
