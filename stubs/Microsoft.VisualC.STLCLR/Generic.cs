// Stand-in for the framework's Microsoft.VisualC.STLCLR assembly, which Mono does not ship:
// the node, container and iterator interfaces the adapter's cliext files implement or call.
namespace Microsoft.VisualC.StlClr.Generic
{
	public interface IBidirectionalContainer<TValue>
	{
	}

	public interface INode<TValue>
	{
		IBidirectionalContainer<TValue> container();
		bool is_head();
		INode<TValue> next_node();
		INode<TValue> prev_node();
		ref TValue get__Value();
	}

	public interface IBaseIterator<TValue>
	{
		int get_bias();
		object get_node();
		bool valid();
		object container();
		void next();
	}

	public interface IInputIterator<TValue> : IBaseIterator<TValue>
	{
		bool equal_to(IInputIterator<TValue> _Right);
	}

	public interface IOutputIterator<TValue> : IBaseIterator<TValue>
	{
		ref TValue get_ref();
	}

	public interface IForwardIterator<TValue> : IInputIterator<TValue>, IOutputIterator<TValue>
	{
	}

	public interface IBidirectionalIterator<TValue> : IForwardIterator<TValue>
	{
		void prev();
	}

	/// <summary>
	/// An iterator that only keeps the node it was made from.
	/// </summary>
	public class ContainerBidirectionalIterator<TValue>
	{
		private readonly INode<TValue> _Mynode;

		public ContainerBidirectionalIterator(INode<TValue> _Node)
		{
			_Mynode = _Node;
		}

		public object get_node()
		{
			return _Mynode;
		}
	}
}
