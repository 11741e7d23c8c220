using System;
using cliext.impl;

namespace cliext
{
	/// <summary>
	/// String-to-object map that caches a node's curve and texture wrappers by property name.
	/// </summary>
	internal class CurveTable : CurveMapWriter, IDisposable
	{	// map of string keys to object values
		public void Dispose()
		{	// erase all elements
			for (TreeNode _Pnode = _Myhead._Left; !_Pnode.is_head(); _Pnode = _Pnode.next_node())
				unmake_value(ref _Pnode._Myval);
			_Myhead._Left = _Myhead;
			_Myhead._Parent = _Myhead;
			_Myhead._Right = _Myhead;
		}
	}
}
