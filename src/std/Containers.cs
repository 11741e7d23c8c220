using System.Runtime.InteropServices;

namespace std
{
	/// <summary>
	/// The checked-iterator proxy a container owns: it points back at its container.
	/// </summary>
	internal unsafe struct _Aux_cont
	{
		public _Container_base_aux* _Mycont;
	}

	/// <summary>
	/// Base of every checked container: the proxy pointer at +0.
	/// </summary>
	internal unsafe struct _Container_base_aux
	{
		public _Aux_cont* _Myproxy;
	}

	/// <summary>
	/// Base of every checked iterator: a copy of its container's proxy pointer at +0.
	/// </summary>
	internal unsafe struct _Iterator_base_aux
	{
		public _Aux_cont* _Myproxy;
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct IteratorBase
	{
	}

	internal struct random_access_iterator_tag
	{
	}

	internal struct _Scalar_ptr_iterator_tag
	{
	}

	internal struct _Range_checked_iterator_tag
	{
	}

	internal struct _Undefined_move_tag
	{
	}

	internal struct _Unchanged_checked_iterator_base_type_tag
	{
	}

	internal struct _Different_checked_iterator_base_type_tag
	{
	}

	/// <summary>
	/// A wide string: +4 the text (inline while the capacity at +24 is below 8, else a pointer to
	/// it), +20 the length, +24 the capacity.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 28)]
	internal struct NativeString
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 4)]
	internal struct StringPointer
	{
	}

	/// <summary>
	/// Sorted map from frame to float keyframe: +0 proxy, +24 head node, +28 count.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct TrackMapTree
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct const_iterator
		{
		}
	}

	/// <summary>
	/// Sorted map from frame to vector keyframe, laid out as TrackMapTree.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct CurveMapTree
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct const_iterator
		{
		}
	}

	/// <summary>
	/// Sorted map from frame to colour keyframe, laid out as TrackMapTree.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct ChannelMapTree
	{
		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct iterator
		{
		}

		[StructLayout(LayoutKind.Sequential, Size = 8)]
		internal struct const_iterator
		{
		}
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct TrackMapBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct CurveMapBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 32)]
	internal struct ChannelMapBase
	{
	}

	/// <summary>
	/// The value a float-curve map node holds: the frame, then the keyframe.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct TrackNode
	{
		public float first;
		public Engine.Editor.FloatCurveNative.KeyframeWithFrame second;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct CurveNode
	{
		public float first;
		public Engine.Editor.CurveMap.KeyframeWithFrame second;
	}

	[StructLayout(LayoutKind.Sequential)]
	internal struct ChannelNode
	{
		public float first;
		public Engine.Editor.ChannelMap.KeyframeWithFrame second;
	}

	/// <summary>
	/// Vector of 20-byte texture patterns: +0 proxy, +8 allocator, +12/+16/+20 first, last, end.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct TextureBase
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct TexturePatternIterator
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct TexturePatternCursor
	{
	}

	/// <summary>
	/// Vector of IdeNode pointers, laid out as TextureBase.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 24)]
	internal struct NodeVector
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct NodeVectorIterator
	{
	}

	/// <summary>
	/// The pattern vector's allocator slot at +8.
	/// </summary>
	internal struct ValuePointerSwapper
	{
	}

	/// <summary>
	/// The node vector's allocator slot at +8.
	/// </summary>
	internal struct NativeValueA
	{
	}

	// Views of a container that its release chain passes on until the proxy is freed.
	internal struct NodeListHolder { }
	internal struct NodeListHead { }
	internal struct HeadNodeHolder { }
	internal struct HeadNode { }
	internal struct RootNodeHolder { }
	internal struct RootNode { }
	internal struct LinkNodeHolder { }
	internal struct LinkNode { }
	internal struct LeafNodeHolder { }
	internal struct LeafNode { }
	internal struct BranchNode { }
	internal struct SlotNode { }
	internal struct CellNode { }
	internal struct FrameNode { }
	internal struct IndexNode { }
	internal struct MarkerNode { }
	internal struct TrackNodeStore { }
	internal struct SpanNode { }
	internal struct EntryNode { }
}
