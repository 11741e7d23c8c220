using System;

namespace Fenvarex.Bm3.General
{
	/// <summary>
	/// The Japanese and English labels an editor shows for one enum member.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class EnumAttribute : Attribute
	{
		public EnumAttribute(string labelJa, string labelEn)
		{
			LabelJa = labelJa;
			LabelEn = labelEn;
		}

		public string LabelJa { get; }
		public string LabelEn { get; }
	}
}
