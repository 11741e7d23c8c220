using System;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;
using cliext.impl;

namespace cliext
{
	/// <summary>
	/// Mutable iterator over the string/object tree; equality compares node identity and needs both
	/// sides on the same container.
	/// </summary>
	internal struct TreeIterator : IBidirectionalIterator<GenericPair<string, object>>
	{	// wrap node pointer
		internal TreeNode _Mynode;

		public TreeIterator(ContainerBidirectionalIterator<GenericPair<string, object>> _Right)
		{	// construct from equivalent ContainerBidirectionalIterator
			// Cast fails if the other iterator's node is not a TreeNode.
			_Mynode = (TreeNode)_Right.get_node();
		}

		public TreeIterator(TreeNode _Node)
		{	// construct from node
			_Mynode = _Node;
		}

		public static implicit operator ContainerBidirectionalIterator<GenericPair<string, object>>(TreeIterator _Left)
		{	// convert to ContainerBidirectionalIterator
			return new ContainerBidirectionalIterator<GenericPair<string, object>>(_Left._Mynode);
		}

		public int get_bias()
		{	// return bias (zero)
			return 0;
		}

		public object get_node()
		{	// get current node
			return _Mynode;
		}

		public bool valid()
		{	// test if iterator has valid container
			// A null node, or a node whose head is null, counts as detached.
			return container() != null;
		}

		public object container()
		{	// get container
			return _Mynode == null ? null : _Mynode.container();
		}

		public void next()
		{	// increment node pointer
			// Throws InvalidOperationException at the head (end) or on a detached node; null node
			// throws NullReferenceException.
			_Mynode = _Mynode.next_node();
		}

		public bool equal_to(ref TreeIterator _Right)
		{	// test for iterator equality
			// Comparing iterators from different containers, or a detached one, throws instead of
			// returning false.
			if (container() == null || container() != _Right.container())
				throw new ArgumentException();
			return get_bias() == _Right.get_bias()
				&& get_node() == _Right.get_node();
		}

		public bool equal_to(IInputIterator<GenericPair<string, object>> _Right)
		{	// test for iterator equality
			if (container() == null || container() != _Right.container())
				throw new ArgumentException();
			return get_bias() == _Right.get_bias()
				&& get_node() == _Right.get_node();
		}

		public void prev()
		{	// decrement node pointer
			_Mynode = _Mynode.prev_node();
		}

		public GenericPair<string, object> @ref()
		{	// return designated value
			return _Mynode._Myval;
		}

		public static GenericPair<string, object> op_MemberSelection(ref TreeIterator _Left)
		{	// return designated value, as it-> does
			return _Left._Mynode._Myval;
		}

		public bool op_Inequality(ref TreeIterator _Right)
		{	// test for iterator inequality
			return !equal_to(ref _Right);
		}

		/// <summary>
		/// The struct is passed by value, so the caller's copy advances only through the returned
		/// value.
		/// </summary>
		public static TreeIterator operator ++(TreeIterator _Left)
		{	// increment node pointer
			_Left.next();
			return _Left;
		}

		public static bool operator ==(TreeIterator _Left, TreeIterator _Right)
		{	// test for iterator equality
			return _Left.equal_to(ref _Right);
		}

		public static bool operator !=(TreeIterator _Left, TreeIterator _Right)
		{	// test for iterator inequality
			return !(_Left == _Right);
		}

		// Functions to satisfy the iterator interfaces
		int IBaseIterator<GenericPair<string, object>>.get_bias()
		{
			return get_bias();
		}

		object IBaseIterator<GenericPair<string, object>>.get_node()
		{
			return get_node();
		}

		bool IBaseIterator<GenericPair<string, object>>.valid()
		{
			return valid();
		}

		object IBaseIterator<GenericPair<string, object>>.container()
		{
			return container();
		}

		void IBaseIterator<GenericPair<string, object>>.next()
		{
			next();
		}

		bool IInputIterator<GenericPair<string, object>>.equal_to(IInputIterator<GenericPair<string, object>> _Right)
		{
			return equal_to(_Right);
		}

		ref GenericPair<string, object> IOutputIterator<GenericPair<string, object>>.get_ref()
		{
			return ref _Mynode._Myval;
		}

		void IBidirectionalIterator<GenericPair<string, object>>.prev()
		{
			prev();
		}
	}
}
