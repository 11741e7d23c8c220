using System;

namespace Fenvarex.Bm3.General
{
	/// <summary>
	/// Places a property in the editor's grid: the group, unit and parameter keys, the Japanese and
	/// English group and unit captions, the item label (which may hold a line break) and its
	/// single-line short form.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class GroupUnitParameterAttribute : Attribute
	{
		public GroupUnitParameterAttribute(string group, string unit, string parameter,
			string groupJa, string groupEn, string unitJa, string unitEn,
			string label, string shortLabel)
		{
			Group = group;
			Unit = unit;
			Parameter = parameter;
			GroupJa = groupJa;
			GroupEn = groupEn;
			UnitJa = unitJa;
			UnitEn = unitEn;
			Label = label;
			ShortLabel = shortLabel;
		}

		public string Group { get; }
		public string Unit { get; }
		public string Parameter { get; }
		public string GroupJa { get; }
		public string GroupEn { get; }
		public string UnitJa { get; }
		public string UnitEn { get; }
		public string Label { get; }
		public string ShortLabel { get; }
	}
}
