/*
 * Read-only bidirectional iterator over tree nodes holding string/object pairs. It wraps a single
 * TreeNode, moves with next_node and prev_node, and tests equality by comparing the wrapped node
 * by reference. Because it is a struct, stepping an interface-boxed copy leaves the original
 * variable unmoved.
 */
using System;
using Microsoft.VisualC.StlClr;
using Microsoft.VisualC.StlClr.Generic;
using cliext.impl;

namespace cliext
{
	internal struct TreeConstIterator : IBidirectionalIterator<GenericPair<string, object>>
	{	// wrap node pointer
		internal TreeNode _Mynode;

		public TreeConstIterator(TreeNode _Node)
		{	// construct from node
			_Mynode = _Node;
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
			return container() != null;
		}

		public object container()
		{	// get container
			return _Mynode == null ? null : _Mynode.container();
		}

		public void next()
		{	// increment node pointer
			// A null node throws NullReferenceException here; valid() reports that case as false.
			_Mynode = _Mynode.next_node();
		}

		public bool equal_to(IInputIterator<GenericPair<string, object>> _Right)
		{	// test for iterator equality
			// Iterators from different containers, or one with no container, throw
			// ArgumentException instead of comparing unequal.
			if (container() == null || container() != _Right.container())
				throw new ArgumentException();
			return get_bias() == _Right.get_bias()
				&& get_node() == _Right.get_node();
		}

		public void prev()
		{	// decrement node pointer
			_Mynode = _Mynode.prev_node();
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
			// Writing through this iterator is refused, which keeps it read-only.
			throw new InvalidOperationException();
		}

		void IBidirectionalIterator<GenericPair<string, object>>.prev()
		{
			prev();
		}
	}
}
