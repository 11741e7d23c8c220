using Microsoft.VisualC.StlClr;

namespace cliext.impl
{
	/// <summary>
	/// Both constructors set _Multi to false, so equivalent keys are not permitted.
	/// </summary>
	internal class StringKeyedMap {	// type of map
		internal BinaryDelegate<string, string, bool> comp;	// the comparator predicate for keys
		internal bool _Multi;	// multiple equivalent keys are permitted

		public StringKeyedMap(BinaryDelegate<string, string, bool> _Pred)
			{	// construct
			comp = _Pred;
			_Multi = false;
			}

		public StringKeyedMap()
			{	// construct
			// Default ordering uses IsStringLess as the key predicate.
			comp = new BinaryDelegate<string, string, bool>(Module1.IsStringLess);
			_Multi = false;
			}

		public BinaryDelegate<string, string, bool> key_comp()
			{	// get key comparator
			return (comp);
			}

		/// <summary>
		/// Compares pairs by key only, so two pairs with equal keys but different values count as
		/// equivalent.
		/// </summary>
		public BinaryDelegate<GenericPair<string, object>, GenericPair<string, object>, bool> value_comp()
			{	// get value comparator
			return (new BinaryDelegate<GenericPair<string, object>, GenericPair<string, object>, bool>(
				_Value_compare));
			}

		public static string get_key(ref GenericPair<string, object> _Val)
			{	// return key part of value_type object
			return (_Val.first);
			}

		// unmake the value
		public static void unmake_value(ref GenericPair<string, object> _Val)
			{	// destruct elements of value
			// The key is unmade before the value.
			StringValueHelper.unmake_value(ref _Val.first);
			ObjectValueHelper.unmake_value(ref _Val.second);
			}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		internal bool _Value_compare(GenericPair<string, object> _Left, GenericPair<string, object> _Right)
			{	// apply key_compare to key fields of two element values
			return (comp.Invoke(_Left.first, _Right.first));
			}
	}
}
