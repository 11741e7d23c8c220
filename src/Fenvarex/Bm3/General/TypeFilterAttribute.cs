using System;

namespace Fenvarex.Bm3.General
{
	/// <summary>
	/// Shows a property only while the selector property named PropertyName holds one of Values.
	/// A null PropertyName puts no condition on the property.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class TypeFilterAttribute : Attribute
	{
		public TypeFilterAttribute(string propertyName, params int[] values)
		{
			PropertyName = propertyName;
			Values = values;
		}

		public string PropertyName { get; }
		public int[] Values { get; }
	}
}
