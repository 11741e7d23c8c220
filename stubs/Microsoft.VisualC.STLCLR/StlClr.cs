// Stand-in for the framework's Microsoft.VisualC.STLCLR assembly, which Mono does not ship.
// Written from what the adapter's cliext files call: the pair, the comparison delegate and the
// enumerator over tree nodes; nothing else of the original assembly is here.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.VisualC.StlClr.Generic;

namespace Microsoft.VisualC.StlClr
{
	/// <summary>
	/// A key and a value; the fields are plain fields so that callers can pass them by ref.
	/// </summary>
	[Serializable]
	public class GenericPair<TValue1, TValue2>
	{
		public TValue1 first;
		public TValue2 second;

		public GenericPair()
		{
		}

		public GenericPair(TValue1 _Val1, TValue2 _Val2)
		{
			first = _Val1;
			second = _Val2;
		}
	}

	public delegate TResult BinaryDelegate<TArg1, TArg2, TResult>(TArg1 _Left, TArg2 _Right);

	/// <summary>
	/// Enumerates the values of a tree from a first node, following next_node until the head.
	/// </summary>
	public class TreeEnumerator<TKey, TValue> : IEnumerator<TValue>
	{
		private readonly INode<TValue> _Myfirst;
		private INode<TValue> _Mycurrent;

		public TreeEnumerator(INode<TValue> _First)
		{
			_Myfirst = _First;
		}

		public bool MoveNext()
		{
			_Mycurrent = _Mycurrent == null ? _Myfirst : _Mycurrent.next_node();
			return !_Mycurrent.is_head();
		}

		public void Reset()
		{
			_Mycurrent = null;
		}

		public void Dispose()
		{
		}

		public TValue Current
		{
			get
			{
				if (_Mycurrent == null || _Mycurrent.is_head())
					throw new InvalidOperationException();
				return _Mycurrent.get__Value();
			}
		}

		object IEnumerator.Current
		{
			get { return Current; }
		}
	}
}
