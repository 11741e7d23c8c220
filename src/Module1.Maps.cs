using System.Runtime.InteropServices;

/// <summary>
/// The three sorted keyframe maps (float, vector and colour curves) and the keyframe buffers they
/// hold. All three are one red-black tree laid out like the 32-bit checked std::map: +0 the proxy,
/// +24 the head node, +28 the count (+32 and +36 belong to the curve objects). A node is +0 _Left,
/// +4 _Parent, +8 _Right, +12 the value (the float key, then the KeyframeWithFrame), then the
/// _Color and _Isnil bytes. The head node is the sentinel every leaf link points at; its _Left,
/// _Parent and _Right are the leftmost node, the root and the rightmost node. Nodes are passed
/// around as int, so this only works in a 32-bit process. The shared helpers take the tree and
/// the value size; the named primitives are thin entries passing their size.
/// </summary>
internal unsafe partial class Module1
{
	/// <summary>
	/// Value sizes: the float key plus a KeyframeWithFrame of 24, 60 or 72 bytes.
	/// </summary>
	private const int TrackValueSize = 28;
	private const int CurveValueSize = 64;
	private const int ChannelValueSize = 76;

	private const byte RedColor = 0;
	private const byte BlackColor = 1;

	// Constructors and destructors

	/// <summary>
	/// Constructs an empty float-curve map in place: a proxy, and a head node linked to itself.
	/// The bytes at +32 and +36 are left as they are.
	/// </summary>
	internal static std.TrackMapTree* InitTrackMapTree(std.TrackMapTree* self)
	{
		MapInit((byte*)self, TrackValueSize);
		return self;
	}

	internal static std.CurveMapTree* InitCurveMapTree(std.CurveMapTree* self)
	{
		MapInit((byte*)self, CurveValueSize);
		return self;
	}

	internal static std.ChannelMapTree* InitChannelMapTree(std.ChannelMapTree* self)
	{
		MapInit((byte*)self, ChannelValueSize);
		return self;
	}

	/// <summary>
	/// Allocates and constructs a float curve; DestroyFloatCurve(p, 1u) destroys and frees it.
	/// </summary>
	internal static Engine.Editor.FloatCurveNative* CreateFloatCurve()
	{
		return (Engine.Editor.FloatCurveNative*)InitTrackMapTree((std.TrackMapTree*)OperatorNew((uint)sizeof(Engine.Editor.FloatCurveNative)));
	}

	internal static Engine.Editor.CurveMap* CreateCurveMap()
	{
		return (Engine.Editor.CurveMap*)InitCurveMapTree((std.CurveMapTree*)OperatorNew((uint)sizeof(Engine.Editor.CurveMap)));
	}

	internal static Engine.Editor.ChannelMap* CreateChannelMap()
	{
		return (Engine.Editor.ChannelMap*)InitChannelMapTree((std.ChannelMapTree*)OperatorNew((uint)sizeof(Engine.Editor.ChannelMap)));
	}

	/// <summary>
	/// Erases every node, frees the head, then runs the release chain, which frees the proxy.
	/// </summary>
	internal static void DestroyTrackMapTree(std.TrackMapTree* target)
	{
		MapFreeNodes((byte*)target, TrackValueSize);
		ReleaseHeadNode((std.HeadNodeHolder*)target);
	}

	internal static void DestroyCurveMapTree(std.CurveMapTree* target)
	{
		MapFreeNodes((byte*)target, CurveValueSize);
		ReleaseRootNode((std.RootNodeHolder*)target);
	}

	internal static void DestroyChannelMapTree(std.ChannelMapTree* target)
	{
		MapFreeNodes((byte*)target, ChannelValueSize);
		ReleaseLinkNode((std.LinkNodeHolder*)target);
	}

	/// <summary>
	/// Map assignment: this tree is cleared and the other deep-copied into it; self-assignment
	/// does nothing.
	/// </summary>
	internal static std.TrackMapTree* AssignTrackMapTree(std.TrackMapTree* target, std.TrackMapTree* source)
	{
		if (target != source)
		{
			ClearTrackMapNodes(target);
			CopyTrackMapTree(target, source);
		}
		return target;
	}

	internal static std.CurveMapTree* AssignCurveMapTree(std.CurveMapTree* target, std.CurveMapTree* source)
	{
		if (target != source)
		{
			ClearCurveMapNodes(target);
			CopyCurveMapTree(target, source);
		}
		return target;
	}

	internal static std.ChannelMapTree* AssignChannelMapTree(std.ChannelMapTree* target, std.ChannelMapTree* source)
	{
		if (target != source)
		{
			ClearChannelMapNodes(target);
			CopyChannelMapTree(target, source);
		}
		return target;
	}

	// Float-curve map primitives

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTrackMapTreeEmpty(std.TrackMapTree* self)
	{
		return MapCount((byte*)self) == 0;
	}

	internal static std.TrackMapTree.iterator* InitTrackIterator(std.TrackMapTree.iterator* self, int _Pnode, std.TrackMapTree* _Plist)
	{
		MapIterInit((byte*)self, _Pnode, (byte*)_Plist);
		return self;
	}

	internal static std.TrackMapTree.const_iterator* InitTrackConstIterator(std.TrackMapTree.const_iterator* self, int _Pnode, std.TrackMapTree* _Plist)
	{
		MapIterInit((byte*)self, _Pnode, (byte*)_Plist);
		return self;
	}

	internal static int* GetTrackLeftmost(std.TrackMapTree* self)
	{
		return (int*)MapHead((byte*)self);
	}

	internal static int* GetTrackRoot(std.TrackMapTree* self)
	{
		return (int*)(MapHead((byte*)self) + 4);
	}

	internal static int* GetTrackRightmost(std.TrackMapTree* self)
	{
		return (int*)(MapHead((byte*)self) + 8);
	}

	internal static void EraseTrackSubtree(std.TrackMapTree* self, int _Rootnode)
	{
		MapEraseSubtree(_Rootnode, TrackValueSize);
	}

	internal static int GetTrackLowerBound(std.TrackMapTree* self, float* _Keyval)
	{
		return MapLowerBound((byte*)self, *_Keyval, TrackValueSize);
	}

	internal static int CopyTrackSubtree(std.TrackMapTree* self, int _Rootnode, int _Wherenode)
	{
		return MapCopySubtree((byte*)self, _Rootnode, _Wherenode, TrackValueSize);
	}

	internal static sbyte* GetTrackNodeIsnil(int _Pnode)
	{
		return (sbyte*)NodeIsnil(_Pnode, TrackValueSize);
	}

	internal static int GetTrackSubtreeMin(int _Pnode)
	{
		return NodeMin(_Pnode, TrackValueSize);
	}

	internal static int GetTrackSubtreeMax(int _Pnode)
	{
		return NodeMax(_Pnode, TrackValueSize);
	}

	internal static std.TrackNode* DereferenceTrackIterator(std.TrackMapTree.const_iterator* self)
	{
		return (std.TrackNode*)MapIterValue((byte*)self, TrackValueSize);
	}

	internal static std.TrackMapTree.const_iterator* MoveTrackIteratorNext(std.TrackMapTree.const_iterator* self)
	{
		MapIterIncrement((byte*)self, TrackValueSize);
		return self;
	}

	internal static std.TrackMapTree.const_iterator* MoveTrackIteratorPrevious(std.TrackMapTree.const_iterator* self)
	{
		MapIterDecrement((byte*)self, TrackValueSize);
		return self;
	}

	// Vector-curve map primitives

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCurveMapTreeEmpty(std.CurveMapTree* self)
	{
		return MapCount((byte*)self) == 0;
	}

	internal static std.CurveMapTree.iterator* InitCurveIterator(std.CurveMapTree.iterator* self, int _Pnode, std.CurveMapTree* _Plist)
	{
		MapIterInit((byte*)self, _Pnode, (byte*)_Plist);
		return self;
	}

	internal static std.CurveMapTree.const_iterator* InitCurveConstIterator(std.CurveMapTree.const_iterator* self, int _Pnode, std.CurveMapTree* _Plist)
	{
		MapIterInit((byte*)self, _Pnode, (byte*)_Plist);
		return self;
	}

	internal static int* GetCurveLeftmost(std.CurveMapTree* self)
	{
		return (int*)MapHead((byte*)self);
	}

	internal static int* GetCurveRoot(std.CurveMapTree* self)
	{
		return (int*)(MapHead((byte*)self) + 4);
	}

	internal static int* GetCurveRightmost(std.CurveMapTree* self)
	{
		return (int*)(MapHead((byte*)self) + 8);
	}

	internal static void EraseCurveSubtree(std.CurveMapTree* self, int _Rootnode)
	{
		MapEraseSubtree(_Rootnode, CurveValueSize);
	}

	internal static int GetCurveLowerBound(std.CurveMapTree* self, float* _Keyval)
	{
		return MapLowerBound((byte*)self, *_Keyval, CurveValueSize);
	}

	internal static int CopyCurveSubtree(std.CurveMapTree* self, int _Rootnode, int _Wherenode)
	{
		return MapCopySubtree((byte*)self, _Rootnode, _Wherenode, CurveValueSize);
	}

	internal static sbyte* GetCurveNodeIsnil(int _Pnode)
	{
		return (sbyte*)NodeIsnil(_Pnode, CurveValueSize);
	}

	internal static int GetCurveSubtreeMin(int _Pnode)
	{
		return NodeMin(_Pnode, CurveValueSize);
	}

	internal static int GetCurveSubtreeMax(int _Pnode)
	{
		return NodeMax(_Pnode, CurveValueSize);
	}

	internal static std.CurveNode* DereferenceCurveIterator(std.CurveMapTree.iterator* self)
	{
		return (std.CurveNode*)MapIterValue((byte*)self, CurveValueSize);
	}

	internal static std.CurveMapTree.const_iterator* MoveCurveIteratorNext(std.CurveMapTree.const_iterator* self)
	{
		MapIterIncrement((byte*)self, CurveValueSize);
		return self;
	}

	/// <summary>
	/// The checked equality of IsTrackConstIteratorEqual; the iterator layouts are the same.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCurveConstIteratorEqual(std.CurveMapTree.const_iterator* _Left, std.CurveMapTree.const_iterator* _Right)
	{
		return IsTrackConstIteratorEqual((std.TrackMapTree.const_iterator*)_Left, (std.TrackMapTree.const_iterator*)_Right);
	}

	// Colour-curve map primitives

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsChannelMapTreeEmpty(std.ChannelMapTree* self)
	{
		return MapCount((byte*)self) == 0;
	}

	internal static std.ChannelMapTree.iterator* InitChannelIterator(std.ChannelMapTree.iterator* self, int _Pnode, std.ChannelMapTree* _Plist)
	{
		MapIterInit((byte*)self, _Pnode, (byte*)_Plist);
		return self;
	}

	internal static std.ChannelMapTree.const_iterator* InitChannelConstIterator(std.ChannelMapTree.const_iterator* self, int _Pnode, std.ChannelMapTree* _Plist)
	{
		MapIterInit((byte*)self, _Pnode, (byte*)_Plist);
		return self;
	}

	internal static int* GetChannelLeftmost(std.ChannelMapTree* self)
	{
		return (int*)MapHead((byte*)self);
	}

	internal static int* GetChannelRoot(std.ChannelMapTree* self)
	{
		return (int*)(MapHead((byte*)self) + 4);
	}

	internal static int* GetChannelRightmost(std.ChannelMapTree* self)
	{
		return (int*)(MapHead((byte*)self) + 8);
	}

	internal static void EraseChannelSubtree(std.ChannelMapTree* self, int _Rootnode)
	{
		MapEraseSubtree(_Rootnode, ChannelValueSize);
	}

	internal static int GetChannelLowerBound(std.ChannelMapTree* self, float* _Keyval)
	{
		return MapLowerBound((byte*)self, *_Keyval, ChannelValueSize);
	}

	internal static int CopyChannelSubtree(std.ChannelMapTree* self, int _Rootnode, int _Wherenode)
	{
		return MapCopySubtree((byte*)self, _Rootnode, _Wherenode, ChannelValueSize);
	}

	internal static sbyte* GetChannelNodeIsnil(int _Pnode)
	{
		return (sbyte*)NodeIsnil(_Pnode, ChannelValueSize);
	}

	internal static int GetChannelSubtreeMin(int _Pnode)
	{
		return NodeMin(_Pnode, ChannelValueSize);
	}

	internal static int GetChannelSubtreeMax(int _Pnode)
	{
		return NodeMax(_Pnode, ChannelValueSize);
	}

	internal static std.ChannelNode* DereferenceChannelIterator(std.ChannelMapTree.iterator* self)
	{
		return (std.ChannelNode*)MapIterValue((byte*)self, ChannelValueSize);
	}

	internal static std.ChannelMapTree.const_iterator* MoveChannelIteratorNext(std.ChannelMapTree.const_iterator* self)
	{
		MapIterIncrement((byte*)self, ChannelValueSize);
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsChannelConstIteratorEqual(std.ChannelMapTree.const_iterator* _Left, std.ChannelMapTree.const_iterator* _Right)
	{
		return IsTrackConstIteratorEqual((std.TrackMapTree.const_iterator*)_Left, (std.TrackMapTree.const_iterator*)_Right);
	}

	// Keyframe buffers

	/// <summary>
	/// Default-constructs a float keyframe: one Linear element with both slopes 0, value 0.
	/// </summary>
	internal static Engine.KeyframeBuffer* InitKeyframeBuffer(Engine.KeyframeBuffer* self)
	{
		InitKeyframeElements((byte*)self, 1);
		*(float*)((byte*)self + 12) = 0f;
		return self;
	}

	/// <summary>
	/// Default-constructs a vector keyframe: three Linear elements and a zero vector at +36.
	/// </summary>
	internal static Engine.CurveKeyframeBuffer* InitCurveKeyframeBuffer(Engine.CurveKeyframeBuffer* self)
	{
		InitKeyframeElements((byte*)self, 3);
		ResetVector3d((MathLib.vector3d*)((byte*)self + 36));
		return self;
	}

	/// <summary>
	/// Default-constructs a colour keyframe: four Linear elements and a zero colour at +48.
	/// </summary>
	internal static Engine.ChannelKeyframeBuffer* InitChannelKeyframeBuffer(Engine.ChannelKeyframeBuffer* self)
	{
		InitKeyframeElements((byte*)self, 4);
		ResetColor4((MathLib.Color4*)((byte*)self + 48));
		return self;
	}

	/// <summary>
	/// IsKeyframeDiscrete's rule (type 3 keeps the two slopes apart) for the vector layout; the
	/// elements sit at the same offsets.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCurveKeyframeDiscrete(Engine.CurveKeyframeBuffer* self, int element_no)
	{
		return IsKeyframeDiscrete((Engine.KeyframeBuffer*)self, element_no);
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsChannelKeyframeDiscrete(Engine.ChannelKeyframeBuffer* self, int element_no)
	{
		return IsKeyframeDiscrete((Engine.KeyframeBuffer*)self, element_no);
	}

	private static void InitKeyframeElements(byte* buffer, int count)
	{
		for (int i = 0; i < count; i++)
		{
			InitKeyframeElementInfo((Engine.KeyframeElementInfo*)(buffer + i * 12));
		}
	}

	// Insert, remove, evaluate

	/// <summary>
	/// Inserts a copy of the keyframe under its frame; a keyframe already at that frame is
	/// overwritten with it.
	/// </summary>
	internal static void InsertTrackKey(Engine.Editor.FloatCurveNative* curve, Engine.Editor.FloatCurveNative.KeyframeWithFrame* key)
	{
		MapInsert((byte*)curve, key->m_frame, key, TrackValueSize);
	}

	internal static void InsertCurveKey(Engine.Editor.CurveMap* curve, Engine.Editor.CurveMap.KeyframeWithFrame* key)
	{
		MapInsert((byte*)curve, key->m_frame, key, CurveValueSize);
	}

	internal static void InsertChannelKey(Engine.Editor.ChannelMap* curve, Engine.Editor.ChannelMap.KeyframeWithFrame* key)
	{
		MapInsert((byte*)curve, key->m_frame, key, ChannelValueSize);
	}

	/// <summary>
	/// Erases the index-th keyframe in frame order; an index outside the curve goes to
	/// _invalid_parameter_noinfo.
	/// </summary>
	internal static void RemoveFloatCurveKeyframe(Engine.Editor.FloatCurveNative* curve, int index)
	{
		MapRemoveAt((byte*)curve, index, TrackValueSize);
	}

	internal static void RemoveCurveKeyframe(Engine.Editor.CurveMap* curve, int index)
	{
		MapRemoveAt((byte*)curve, index, CurveValueSize);
	}

	internal static void RemoveCurveMapKeyframe(Engine.Editor.CurveMap* curve, int index)
	{
		RemoveCurveKeyframe(curve, index);
	}

	internal static void RemoveChannelMapEntry(Engine.Editor.ChannelMap* curve, int index)
	{
		MapRemoveAt((byte*)curve, index, ChannelValueSize);
	}

	internal static void RemoveChannelKeyframe(Engine.Editor.ChannelMap* curve, int index)
	{
		RemoveChannelMapEntry(curve, index);
	}

	/// <summary>
	/// The float curve at a frame: 0 when empty; the first key's value at or before the first
	/// frame and the last key's at or after the last; between keys k0 and k1 the type of k0
	/// decides: Constant holds v0, Linear lerps, Spline and BreakSpline use the Hermite curve with
	/// k0's right slope and k1's left slope scaled by the segment length.
	/// </summary>
	internal static float GetFloatCurveValue(Engine.Editor.FloatCurveNative* curve, float frame)
	{
		if (IsTrackMapEmpty(curve))
		{
			return 0f;
		}
		std.TrackMapTree.iterator it;
		std.TrackMapTree.iterator end;
		GetTrackMapBegin(curve, &it);
		GetTrackMapEnd(curve, &end);
		std.TrackNode* k0 = GetTrackNode(&it);
		Engine.KeyframeBuffer* b0 = (Engine.KeyframeBuffer*)&k0->second;
		if (frame <= k0->first)
		{
			return *GetKeyframeValuePointer(b0);
		}
		while (IsTrackIteratorNotEqual((std.TrackMapTree.const_iterator*)IncrementTrackIterator(&it), (std.TrackMapTree.const_iterator*)&end))
		{
			std.TrackNode* k1 = GetTrackNode(&it);
			Engine.KeyframeBuffer* b1 = (Engine.KeyframeBuffer*)&k1->second;
			if (frame < k1->first)
			{
				float length = k1->first - k0->first;
				float t = (frame - k0->first) / length;
				float v0 = *GetKeyframeValuePointer(b0);
				float v1 = *GetKeyframeValuePointer(b1);
				switch ((int)GetKeyframeType(b0, 0))
				{
					case 0:
						return v0;
					case 2:
					case 3:
						return HermiteInterpolate(t, v0, v1, GetKeyframeSecondValue(b0, 0) * length, GetKeyframeFirstValue(b1, 0) * length);
					default:
						return Lerp(t, v0, v1);
				}
			}
			k0 = k1;
			b0 = b1;
		}
		return *GetKeyframeValuePointer(b0);
	}

	// The shared tree implementation

	private static int NodeSize(int valueSize)
	{
		return (12 + valueSize + 2 + 3) & ~3;
	}

	private static byte* MapHead(byte* tree)
	{
		return (byte*)*(int*)(tree + 24);
	}

	private static int MapCount(byte* tree)
	{
		return *(int*)(tree + 28);
	}

	private static ref int Left(int node)
	{
		return ref *(int*)node;
	}

	private static ref int Parent(int node)
	{
		return ref *(int*)(node + 4);
	}

	private static ref int Right(int node)
	{
		return ref *(int*)(node + 8);
	}

	private static ref byte Color(int node, int valueSize)
	{
		return ref *(byte*)(node + 12 + valueSize);
	}

	private static byte* NodeIsnil(int node, int valueSize)
	{
		return (byte*)(node + 12 + valueSize + 1);
	}

	private static bool IsNil(int node, int valueSize)
	{
		return *NodeIsnil(node, valueSize) != 0;
	}

	private static float Key(int node)
	{
		return *(float*)(node + 12);
	}

	private static void MapInit(byte* tree, int valueSize)
	{
		AllocateProxy((std._Container_base_aux*)tree);
		int head = (int)OperatorNew((uint)NodeSize(valueSize));
		Left(head) = head;
		Parent(head) = head;
		Right(head) = head;
		Color(head, valueSize) = BlackColor;
		*NodeIsnil(head, valueSize) = 1;
		*(int*)(tree + 24) = head;
		*(int*)(tree + 28) = 0;
	}

	/// <summary>
	/// The destructor's body before the release chain: every node and the head are freed.
	/// </summary>
	private static void MapFreeNodes(byte* tree, int valueSize)
	{
		int head = *(int*)(tree + 24);
		if (head != 0)
		{
			MapEraseSubtree(Parent(head), valueSize);
			OperatorDelete((void*)head);
		}
		*(int*)(tree + 24) = 0;
		*(int*)(tree + 28) = 0;
	}

	/// <summary>
	/// A new red node under parent, with both children the head and a copy of value.
	/// </summary>
	private static int NewNode(byte* tree, int parent, void* value, int valueSize)
	{
		int head = (int)MapHead(tree);
		int node = (int)OperatorNew((uint)NodeSize(valueSize));
		Left(node) = head;
		Parent(node) = parent;
		Right(node) = head;
		System.Buffer.MemoryCopy(value, (void*)(node + 12), valueSize, valueSize);
		Color(node, valueSize) = RedColor;
		*NodeIsnil(node, valueSize) = 0;
		return node;
	}

	/// <summary>
	/// Frees the subtree at node without rebalancing or relinking (the caller resets the links).
	/// </summary>
	private static void MapEraseSubtree(int node, int valueSize)
	{
		while (!IsNil(node, valueSize))
		{
			MapEraseSubtree(Right(node), valueSize);
			int left = Left(node);
			OperatorDelete((void*)node);
			node = left;
		}
	}

	/// <summary>
	/// Deep-copies the subtree at source (of any tree with this value size) under where in this
	/// tree, keeping the colours; returns the new subtree root, or the head for an empty one.
	/// </summary>
	private static int MapCopySubtree(byte* tree, int source, int where, int valueSize)
	{
		if (IsNil(source, valueSize))
		{
			return (int)MapHead(tree);
		}
		int node = NewNode(tree, where, (void*)(source + 12), valueSize);
		Color(node, valueSize) = Color(source, valueSize);
		Left(node) = MapCopySubtree(tree, Left(source), node, valueSize);
		Right(node) = MapCopySubtree(tree, Right(source), node, valueSize);
		return node;
	}

	private static int NodeMin(int node, int valueSize)
	{
		while (!IsNil(Left(node), valueSize))
		{
			node = Left(node);
		}
		return node;
	}

	private static int NodeMax(int node, int valueSize)
	{
		while (!IsNil(Right(node), valueSize))
		{
			node = Right(node);
		}
		return node;
	}

	/// <summary>
	/// The first node whose key is not less than key, or the head.
	/// </summary>
	private static int MapLowerBound(byte* tree, float key, int valueSize)
	{
		int where = (int)MapHead(tree);
		for (int node = Parent(where); !IsNil(node, valueSize);)
		{
			if (Key(node) < key)
			{
				node = Right(node);
			}
			else
			{
				where = node;
				node = Left(node);
			}
		}
		return where;
	}

	private static void RotateLeft(byte* tree, int node, int valueSize)
	{
		int head = (int)MapHead(tree);
		int pivot = Right(node);
		Right(node) = Left(pivot);
		if (!IsNil(Left(pivot), valueSize))
		{
			Parent(Left(pivot)) = node;
		}
		Parent(pivot) = Parent(node);
		if (node == Parent(head))
		{
			Parent(head) = pivot;
		}
		else if (node == Left(Parent(node)))
		{
			Left(Parent(node)) = pivot;
		}
		else
		{
			Right(Parent(node)) = pivot;
		}
		Left(pivot) = node;
		Parent(node) = pivot;
	}

	private static void RotateRight(byte* tree, int node, int valueSize)
	{
		int head = (int)MapHead(tree);
		int pivot = Left(node);
		Left(node) = Right(pivot);
		if (!IsNil(Right(pivot), valueSize))
		{
			Parent(Right(pivot)) = node;
		}
		Parent(pivot) = Parent(node);
		if (node == Parent(head))
		{
			Parent(head) = pivot;
		}
		else if (node == Right(Parent(node)))
		{
			Right(Parent(node)) = pivot;
		}
		else
		{
			Left(Parent(node)) = pivot;
		}
		Right(pivot) = node;
		Parent(node) = pivot;
	}

	/// <summary>
	/// Inserts (key, keyframe), keeping the tree ordered and balanced and the head's leftmost and
	/// rightmost links current; an existing key gets the keyframe copied over its own.
	/// </summary>
	private static void MapInsert(byte* tree, float key, void* keyframe, int valueSize)
	{
		int head = (int)MapHead(tree);
		int where = head;
		bool addLeft = true;
		for (int node = Parent(head); !IsNil(node, valueSize);)
		{
			where = node;
			if (key < Key(node))
			{
				addLeft = true;
				node = Left(node);
			}
			else if (Key(node) < key)
			{
				addLeft = false;
				node = Right(node);
			}
			else
			{
				System.Buffer.MemoryCopy(keyframe, (void*)(node + 16), valueSize - 4, valueSize - 4);
				return;
			}
		}
		byte* value = stackalloc byte[valueSize];
		*(float*)value = key;
		System.Buffer.MemoryCopy(keyframe, value + 4, valueSize - 4, valueSize - 4);
		int added = NewNode(tree, where, value, valueSize);
		*(int*)(tree + 28) += 1;
		if (where == head)
		{
			Parent(head) = added;
			Left(head) = added;
			Right(head) = added;
		}
		else if (addLeft)
		{
			Left(where) = added;
			if (where == Left(head))
			{
				Left(head) = added;
			}
		}
		else
		{
			Right(where) = added;
			if (where == Right(head))
			{
				Right(head) = added;
			}
		}
		for (int node = added; Color(Parent(node), valueSize) == RedColor;)
		{
			int parent = Parent(node);
			int grand = Parent(parent);
			if (parent == Left(grand))
			{
				int uncle = Right(grand);
				if (Color(uncle, valueSize) == RedColor)
				{
					Color(parent, valueSize) = BlackColor;
					Color(uncle, valueSize) = BlackColor;
					Color(grand, valueSize) = RedColor;
					node = grand;
					continue;
				}
				if (node == Right(parent))
				{
					node = parent;
					RotateLeft(tree, node, valueSize);
				}
				Color(Parent(node), valueSize) = BlackColor;
				Color(Parent(Parent(node)), valueSize) = RedColor;
				RotateRight(tree, Parent(Parent(node)), valueSize);
			}
			else
			{
				int uncle = Left(grand);
				if (Color(uncle, valueSize) == RedColor)
				{
					Color(parent, valueSize) = BlackColor;
					Color(uncle, valueSize) = BlackColor;
					Color(grand, valueSize) = RedColor;
					node = grand;
					continue;
				}
				if (node == Left(parent))
				{
					node = parent;
					RotateRight(tree, node, valueSize);
				}
				Color(Parent(node), valueSize) = BlackColor;
				Color(Parent(Parent(node)), valueSize) = RedColor;
				RotateLeft(tree, Parent(Parent(node)), valueSize);
			}
		}
		Color(Parent(head), valueSize) = BlackColor;
	}

	/// <summary>
	/// Unlinks and frees one node, rebalancing and keeping the head's links current.
	/// </summary>
	private static void MapErase(byte* tree, int erased, int valueSize)
	{
		int head = (int)MapHead(tree);
		int fix;
		int fixParent;
		int node = erased;
		if (IsNil(Left(node), valueSize))
		{
			fix = Right(node);
		}
		else if (IsNil(Right(node), valueSize))
		{
			fix = Left(node);
		}
		else
		{
			node = NodeMin(Right(node), valueSize);
			fix = Right(node);
		}
		if (node == erased)
		{
			// At most one child: it takes the erased node's place.
			fixParent = Parent(erased);
			if (!IsNil(fix, valueSize))
			{
				Parent(fix) = fixParent;
			}
			if (Parent(head) == erased)
			{
				Parent(head) = fix;
			}
			else if (Left(fixParent) == erased)
			{
				Left(fixParent) = fix;
			}
			else
			{
				Right(fixParent) = fix;
			}
			if (Left(head) == erased)
			{
				Left(head) = IsNil(fix, valueSize) ? fixParent : NodeMin(fix, valueSize);
			}
			if (Right(head) == erased)
			{
				Right(head) = IsNil(fix, valueSize) ? fixParent : NodeMax(fix, valueSize);
			}
		}
		else
		{
			// Two children: the successor node takes the erased node's place and colour.
			Parent(Left(erased)) = node;
			Left(node) = Left(erased);
			if (node == Right(erased))
			{
				fixParent = node;
			}
			else
			{
				fixParent = Parent(node);
				if (!IsNil(fix, valueSize))
				{
					Parent(fix) = fixParent;
				}
				Left(fixParent) = fix;
				Right(node) = Right(erased);
				Parent(Right(erased)) = node;
			}
			if (Parent(head) == erased)
			{
				Parent(head) = node;
			}
			else if (Left(Parent(erased)) == erased)
			{
				Left(Parent(erased)) = node;
			}
			else
			{
				Right(Parent(erased)) = node;
			}
			Parent(node) = Parent(erased);
			byte color = Color(node, valueSize);
			Color(node, valueSize) = Color(erased, valueSize);
			Color(erased, valueSize) = color;
		}
		if (Color(erased, valueSize) == BlackColor)
		{
			for (; fix != Parent(head) && Color(fix, valueSize) == BlackColor; fixParent = Parent(fix))
			{
				if (fix == Left(fixParent))
				{
					node = Right(fixParent);
					if (Color(node, valueSize) == RedColor)
					{
						Color(node, valueSize) = BlackColor;
						Color(fixParent, valueSize) = RedColor;
						RotateLeft(tree, fixParent, valueSize);
						node = Right(fixParent);
					}
					if (IsNil(node, valueSize))
					{
						fix = fixParent;
					}
					else if (Color(Left(node), valueSize) == BlackColor && Color(Right(node), valueSize) == BlackColor)
					{
						Color(node, valueSize) = RedColor;
						fix = fixParent;
					}
					else
					{
						if (Color(Right(node), valueSize) == BlackColor)
						{
							Color(Left(node), valueSize) = BlackColor;
							Color(node, valueSize) = RedColor;
							RotateRight(tree, node, valueSize);
							node = Right(fixParent);
						}
						Color(node, valueSize) = Color(fixParent, valueSize);
						Color(fixParent, valueSize) = BlackColor;
						Color(Right(node), valueSize) = BlackColor;
						RotateLeft(tree, fixParent, valueSize);
						break;
					}
				}
				else
				{
					node = Left(fixParent);
					if (Color(node, valueSize) == RedColor)
					{
						Color(node, valueSize) = BlackColor;
						Color(fixParent, valueSize) = RedColor;
						RotateRight(tree, fixParent, valueSize);
						node = Left(fixParent);
					}
					if (IsNil(node, valueSize))
					{
						fix = fixParent;
					}
					else if (Color(Right(node), valueSize) == BlackColor && Color(Left(node), valueSize) == BlackColor)
					{
						Color(node, valueSize) = RedColor;
						fix = fixParent;
					}
					else
					{
						if (Color(Left(node), valueSize) == BlackColor)
						{
							Color(Right(node), valueSize) = BlackColor;
							Color(node, valueSize) = RedColor;
							RotateLeft(tree, node, valueSize);
							node = Left(fixParent);
						}
						Color(node, valueSize) = Color(fixParent, valueSize);
						Color(fixParent, valueSize) = BlackColor;
						Color(Left(node), valueSize) = BlackColor;
						RotateRight(tree, fixParent, valueSize);
						break;
					}
				}
			}
			Color(fix, valueSize) = BlackColor;
		}
		OperatorDelete((void*)erased);
		*(int*)(tree + 28) -= 1;
	}

	/// <summary>
	/// Walks index checked steps from begin and erases the node reached; stepping past the end,
	/// landing on it, or a negative index goes to _invalid_parameter_noinfo.
	/// </summary>
	private static void MapRemoveAt(byte* tree, int index, int valueSize)
	{
		if (index < 0)
		{
			_invalid_parameter_noinfo();
		}
		std.TrackMapTree.iterator it;
		MapIterInit((byte*)&it, Left((int)MapHead(tree)), tree);
		for (int i = 0; i < index; i++)
		{
			MapIterIncrement((byte*)&it, valueSize);
		}
		int node = *(int*)((byte*)&it + 4);
		if (IsNil(node, valueSize))
		{
			_invalid_parameter_noinfo();
		}
		MapErase(tree, node, valueSize);
	}

	// Checked iterators: +0 a copy of the map's proxy pointer, +4 the node

	private static void MapIterInit(byte* it, int node, byte* tree)
	{
		InitIteratorBase((std._Iterator_base_aux*)it);
		if (tree != null)
		{
			AssignIteratorBase((std._Iterator_base_aux*)it, (std._Container_base_aux*)tree);
		}
		*(int*)(it + 4) = node;
	}

	/// <summary>
	/// The value the iterator points at (node + 12); an unbound iterator or end is invalid.
	/// </summary>
	private static byte* MapIterValue(byte* it, int valueSize)
	{
		int node = *(int*)(it + 4);
		if (!IteratorHasValue((std._Iterator_base_aux*)it) || IsNil(node, valueSize))
		{
			_invalid_parameter_noinfo();
		}
		return (byte*)(node + 12);
	}

	/// <summary>
	/// ++: an unbound iterator or end is invalid; else the next node in key order (end after the
	/// rightmost).
	/// </summary>
	private static void MapIterIncrement(byte* it, int valueSize)
	{
		int node = *(int*)(it + 4);
		if (!IteratorHasValue((std._Iterator_base_aux*)it) || IsNil(node, valueSize))
		{
			_invalid_parameter_noinfo();
		}
		if (!IsNil(Right(node), valueSize))
		{
			node = NodeMin(Right(node), valueSize);
		}
		else
		{
			int parent;
			while (!IsNil(parent = Parent(node), valueSize) && node == Right(parent))
			{
				node = parent;
			}
			node = parent;
		}
		*(int*)(it + 4) = node;
	}

	/// <summary>
	/// --: from end to the rightmost node; an unbound iterator, begin, or end of an empty map is
	/// invalid.
	/// </summary>
	private static void MapIterDecrement(byte* it, int valueSize)
	{
		int node = *(int*)(it + 4);
		if (!IteratorHasValue((std._Iterator_base_aux*)it))
		{
			_invalid_parameter_noinfo();
		}
		if (IsNil(node, valueSize))
		{
			node = Right(node);
			if (IsNil(node, valueSize))
			{
				_invalid_parameter_noinfo();
			}
		}
		else if (!IsNil(Left(node), valueSize))
		{
			node = NodeMax(Left(node), valueSize);
		}
		else
		{
			int parent;
			while (!IsNil(parent = Parent(node), valueSize) && node == Left(parent))
			{
				node = parent;
			}
			if (IsNil(parent, valueSize))
			{
				_invalid_parameter_noinfo();
			}
			node = parent;
		}
		*(int*)(it + 4) = node;
	}
}
