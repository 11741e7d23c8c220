using System;

namespace Fenvarex.Dnml
{
	[Serializable]
	public struct color_rgba
	{
		public readonly float R;
		public readonly float G;
		public readonly float B;
		public readonly float A;

		public color_rgba(float r, float g, float b, float a)
		{
			R = r;
			G = g;
			B = b;
			A = a;
		}
	}
}
