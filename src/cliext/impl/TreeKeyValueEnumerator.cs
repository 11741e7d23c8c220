/*
 * Enumerator over tree entries that converts each stored GenericPair into a KeyValuePair, with
 * first as the key and second as the value.
 */
using System;
using System.Collections.Generic;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext.impl
{
	internal class TreeKeyValueEnumerator
		: TreeEnumerator<string, GenericPair<string, object>>, IEnumerator<KeyValuePair<string, object>>
	{	// enumerator yielding key/value pairs
		public TreeKeyValueEnumerator(INode<GenericPair<string, object>> _First)
			: base(_First)
		{	// construct enumeration for _First onward
		}

		public new virtual KeyValuePair<string, object> Current
		{	// return current value
			get
			{
				GenericPair<string, object> current = base.Current;
				return new KeyValuePair<string, object>(current.first, current.second);
			}
			set
			{	// disallow modification
				// Assigning Current throws, so entries cannot be replaced through the enumerator.
				throw new InvalidOperationException();
			}
		}
	}
}
