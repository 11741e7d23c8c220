using System;

namespace Fenvarex.Bm3.General
{
	/// <summary>
	/// Extra editor hints for a property. The constructor gives a curve's value range as the type
	/// name and constructor arguments of its lower and upper bound (for example
	/// "Fenvarex.Dnml.color_rgba" with { 0f, 0f, 0f, 1f } and { 1f, 1f, 1f, 1f }); any of them may be
	/// null.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ParameterAdditionAttribute : Attribute
	{
		public ParameterAdditionAttribute()
		{
		}

		public ParameterAdditionAttribute(string minTypeName, object[] minArgs,
			string maxTypeName, object[] maxArgs,
			NumberType numberType = default(NumberType), CurveKindType curveKind = default(CurveKindType))
		{
			MinTypeName = minTypeName;
			MinArgs = minArgs;
			MaxTypeName = maxTypeName;
			MaxArgs = maxArgs;
			NumberType = numberType;
			CurveKind = curveKind;
		}

		public string MinTypeName { get; }
		public object[] MinArgs { get; }
		public string MaxTypeName { get; }
		public object[] MaxArgs { get; }

		public NumberType NumberType { get; set; }
		public CurveKindType CurveKind { get; set; }
		public string Channel { get; set; }
		public string Category { get; set; }
		public string V4Category { get; set; }
		public string V4Label { get; set; }
		public string Label { get; set; }
		public string IgnoreClassName { get; set; }

		/// <summary>
		/// The class of the data node a DataNode-typed property refers to, such as "bm3/Texture".
		/// </summary>
		public string ReferClassType { get; set; }
	}
}
