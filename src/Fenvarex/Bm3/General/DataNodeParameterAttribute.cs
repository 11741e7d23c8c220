using System;

namespace Fenvarex.Bm3.General
{
	/// <summary>
	/// The node kinds that expose a property, such as "EffectNull" or "EffectEmitter.Quad".
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DataNodeParameterAttribute : Attribute
	{
		public DataNodeParameterAttribute(params string[] nodeKinds)
		{
			NodeKinds = nodeKinds;
		}

		public string[] NodeKinds { get; }
	}
}
