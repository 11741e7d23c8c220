using Microsoft.VisualC.StlClr;

namespace cliext.impl
{
	/// <summary>
	/// The writing view of CurveTable: storing under a key inserts it, or replaces the value of
	/// the entry already there.
	/// </summary>
	internal class CurveMapWriter : CurveMapReader
	{	// tree that stores values under keys
		public object this[string _Keyval]
		{
			set
			{	// insert or replace the value for _Keyval
				TreeNode _Trynode = _Myhead._Parent;
				TreeNode _Wherenode = _Myhead;
				bool _Addleft = true;
				while (!_Trynode.is_head())
				{	// descend to the insertion point, stopping at an equal key
					_Wherenode = _Trynode;
					_Addleft = comp.Invoke(_Keyval, _Trynode._Myval.first);
					if (!_Addleft && !comp.Invoke(_Trynode._Myval.first, _Keyval))
					{	// equal key, replace the value
						_Trynode._Value = new GenericPair<string, object>(_Keyval, value);
						return;
					}
					_Trynode = _Addleft ? _Trynode._Left : _Trynode._Right;
				}
				TreeNode _Newnode = new TreeNode(_Myhead, _Wherenode, _Myhead, _Myhead,
					new GenericPair<string, object>(_Keyval, value), 0);
				if (_Wherenode == _Myhead)
				{	// first node becomes root, leftmost and rightmost
					_Myhead._Parent = _Newnode;
					_Myhead._Left = _Newnode;
					_Myhead._Right = _Newnode;
				}
				else if (_Addleft)
				{	// add to the left of _Wherenode
					_Wherenode._Left = _Newnode;
					if (_Wherenode == _Myhead._Left)
						_Myhead._Left = _Newnode;
				}
				else
				{	// add to the right of _Wherenode
					_Wherenode._Right = _Newnode;
					if (_Wherenode == _Myhead._Right)
						_Myhead._Right = _Newnode;
				}
			}
		}
	}
}
