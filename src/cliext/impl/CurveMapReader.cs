using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext.impl
{
	/// <summary>
	/// The ordered tree behind CurveTable. Its head node is the sentinel: _Parent is the root,
	/// _Left the leftmost and _Right the rightmost node, and every leaf link points at it. The tree
	/// is kept in key order but not rebalanced, so the colour bytes are not used.
	/// </summary>
	internal class CurveMapReader : StringKeyedMap,
		IBidirectionalContainer<GenericPair<string, object>>, IEnumerable<KeyValuePair<string, object>>
	{	// ordered tree of key/value pairs
		internal TreeNode _Myhead;	// the head (end) node

		public CurveMapReader()
		{	// construct empty tree
			_Myhead = new TreeNode();
			_Myhead._Mycont = this;
			_Myhead._Head = _Myhead;
			_Myhead._Left = _Myhead;
			_Myhead._Parent = _Myhead;
			_Myhead._Right = _Myhead;
		}

		public TreeIterator end()
		{	// designate the end
			return new TreeIterator(_Myhead);
		}

		public TreeIterator find(string _Keyval)
		{	// find the element with key _Keyval, or end()
			TreeNode _Where = lower_bound_node(_Keyval);
			return new TreeIterator(_Where.is_head() || comp.Invoke(_Keyval, _Where._Myval.first) ? _Myhead : _Where);
		}

		internal TreeNode lower_bound_node(string _Keyval)
		{	// find the first node whose key is not less than _Keyval
			TreeNode _Pnode = _Myhead._Parent;
			TreeNode _Wherenode = _Myhead;
			while (!_Pnode.is_head())
				if (comp.Invoke(_Pnode._Myval.first, _Keyval))
					_Pnode = _Pnode._Right;
				else
				{	// the node qualifies, look for an earlier one on the left
					_Wherenode = _Pnode;
					_Pnode = _Pnode._Left;
				}
			return _Wherenode;
		}

		public IEnumerator<KeyValuePair<string, object>> GetEnumerator()
		{	// enumerate in key order
			return new TreeKeyValueEnumerator(_Myhead._Left);
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
