using System;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;

namespace cliext.impl
{
	/// <summary>
	/// Red-black tree node; the head node is the sentinel whose _Mycont is set, and its _Right
	/// points to the rightmost element.
	/// </summary>
	internal class TreeNode : INode<GenericPair<string, object>>
	{	// node in tree data structure
		public IBidirectionalContainer<GenericPair<string, object>> _Mycont;	// owning container
		public TreeNode _Head;	// pointer to head node
		public TreeNode _Left;	// pointer to left subtree
		public TreeNode _Parent;	// pointer to parent subtree
		public TreeNode _Right;	// pointer to right subtree
		public GenericPair<string, object> _Myval;	// value stored in node
		public sbyte _Color;	// color of node

		public TreeNode(TreeNode _Larg,
			TreeNode _Parg, TreeNode _Rarg,
			TreeNode _Harg,
			GenericPair<string, object> _Val, sbyte _Carg)
		{	// construct with specified values
			_Mycont = null;
			_Head = _Harg;
			_Left = _Larg;
			_Parent = _Parg;
			_Right = _Rarg;
			_Myval = _Val;
			_Color = _Carg;
		}

		public TreeNode()
		{	// construct from nothing
		}

		public IBidirectionalContainer<GenericPair<string, object>> container()
		{	// get pointer to container
			// A node reaches its container only via the head, so a node without a head reports
			// none.
			return _Head == null ? null : _Head._Mycont;
		}

		public bool is_head()
		{	// return true if node is head
			return _Mycont != null;
		}

		public TreeNode max_node()
		{	// return pointer to rightmost node in subtree
			TreeNode _Pnode = null;
			// Leaf links point back at the head rather than null, so the walk stops on is_head,
			// not on null.
			for (_Pnode = this; !_Pnode._Right.is_head(); )
				_Pnode = _Pnode._Right;
			return _Pnode;
		}

		public TreeNode min_node()
		{	// return pointer to leftmost node in subtree
			TreeNode _Pnode = null;
			for (_Pnode = this; !_Pnode._Left.is_head(); )
				_Pnode = _Pnode._Left;
			return _Pnode;
		}

		public TreeNode next_node()
		{	// return pointer to next node
			TreeNode _Pnode = null, _Pnodeb = null;
			// Advancing from the head (end) or a detached node is an error.
			if (this == _Head || _Head == null)
				throw new InvalidOperationException();
			if (!_Right.is_head())
				return _Right.min_node();	// next is leftmost of right subtree
			else
			{	// climb looking for right subtree, if necessary
				// Climbs while coming from a right child; the first parent reached from the left,
				// or the head, is the successor.
				for (_Pnodeb = this; ; _Pnodeb = _Pnodeb._Parent)
					if ((_Pnode = _Pnodeb._Parent).is_head()
						|| _Pnodeb != _Pnode._Right)
						return _Pnode;
			}
		}

		public TreeNode prev_node()
		{	// return pointer to previous node
			TreeNode _Pnode = null, _Pnodeb = null;
			if (_Head == null)
				throw new InvalidOperationException();
			// Stepping back from end yields the largest element.
			if (is_head())
				return _Right;	// end() return rightmost
			else if (!_Left.is_head())
				return _Left.max_node();	// return left subtree max node
			else
			{	// climb looking for left subtree
				for (_Pnodeb = this; ; _Pnodeb = _Pnodeb._Parent)
					if ((_Pnode = _Pnodeb._Parent).is_head()
						|| _Pnodeb != _Pnode._Left)
						break;
				// Climbed past the leftmost element, so there is no predecessor.
				if (_Pnode.is_head())
					throw new InvalidOperationException();
				return _Pnode;
			}
		}

		public virtual GenericPair<string, object> _Value
		{
			set
			{	// set value
				// The head carries no value and cannot be assigned one.
				if (this == _Head || _Head == null)
					throw new InvalidOperationException();
				_Myval = value;
			}
		}

		IBidirectionalContainer<GenericPair<string, object>> INode<GenericPair<string, object>>.container()
		{
			return container();
		}

		bool INode<GenericPair<string, object>>.is_head()
		{
			return is_head();
		}

		INode<GenericPair<string, object>> INode<GenericPair<string, object>>.next_node()
		{
			return next_node();
		}

		INode<GenericPair<string, object>> INode<GenericPair<string, object>>.prev_node()
		{
			return prev_node();
		}

		ref GenericPair<string, object> INode<GenericPair<string, object>>.get__Value()
		{
			return ref _Myval;
		}
	}
}
