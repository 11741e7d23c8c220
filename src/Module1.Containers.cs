/*
 * Gives typed access to native editor containers laid out in raw memory: three trees (track, curve
 * and channel maps) searched by a float key, a vector of node pointers, a vector of 20-byte
 * texture patterns, keyframe buffers built from 12-byte element slots, and an owning string
 * pointer. Most methods read or write fixed byte offsets. The trees keep a head node at +24, a
 * size at +28, and root, leftmost and rightmost links. The vectors keep first, last and end at
 * +12, +16 and +20, with an allocator view at +8. Iteration fills caller-owned iterator storage
 * with begin and end, then loops on a NotEqual test and an increment.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
	/// <summary>
	/// Assigns the text through AssignNativeCString and returns self, so calls can be chained.
	/// </summary>
	internal static Engine.ItemBuffer* AssignText(Engine.ItemBuffer* self, char* s)
	{
		Engine.ItemBuffer* result;
		// The buffer is passed to AssignNativeCString as a NativeString, so its bytes are read in
		// that string layout from offset 0.
		AssignNativeCString((std.NativeString*)self, s);
		result = self;
		return result;
	}

	/// <summary>
	/// Reads the text through the same NativeString view that AssignText writes through.
	/// </summary>
	internal static char* GetText(Engine.ItemBuffer* self)
	{
		char* result;
		result = GetNativeStringText((std.NativeString*)self);
		return result;
	}

	/// <summary>
	/// The curve object is cast to the tree type, so the tree starts at byte 0. Clearing touches
	/// only the tree fields up to the size at +28, so the timeline fields at 32 and 36 keep their
	/// values.
	/// </summary>
	internal static void ClearTrackMap(Engine.Editor.FloatCurveNative* self)
	{
		ClearTrackMapNodes((std.TrackMapTree*)self);
	}

	/// <summary>
	/// Narrows the unsigned size stored at +28 of the tree to int.
	/// </summary>
	internal static int GetTrackMapCount(Engine.Editor.FloatCurveNative* self)
	{
		int result;
		result = (int)GetTrackMapSize((std.TrackMapTree*)self);
		return result;
	}

	/// <summary>
	/// Fills the caller's iterator storage through BeginTrackMap and returns that same pointer for
	/// chaining.
	/// </summary>
	internal static std.TrackMapTree.iterator* GetTrackMapBegin(Engine.Editor.FloatCurveNative* self, std.TrackMapTree.iterator* _Result)
	{
		std.TrackMapTree.iterator* result;
		BeginTrackMap((std.TrackMapTree*)self, _Result);
		result = _Result;
		return result;
	}

	/// <summary>
	/// The end iterator wraps the head node, which holds no element. Compare against it with
	/// IsTrackIteratorNotEqual, and do not dereference it.
	/// </summary>
	internal static std.TrackMapTree.iterator* GetTrackMapEnd(Engine.Editor.FloatCurveNative* self, std.TrackMapTree.iterator* _Result)
	{
		std.TrackMapTree.iterator* result;
		EndTrackMap((std.TrackMapTree*)self, _Result);
		result = _Result;
		return result;
	}

	/// <summary>
	/// Byte 32 of the curve object holds the timeline's expanded flag, and any nonzero byte reads as
	/// true. The int at 36 holds the timeline panel height.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTrackTimelineExpanded(Engine.Editor.FloatCurveNative* self)
	{
		bool result;
		// Reads a single byte, so any nonzero value counts as expanded, not only 1.
		result = *((byte*)self + 32) != 0;
		return result;
	}

	/// <summary>
	/// Writes a one-byte bool at 32 to match the one-byte read. Bytes 33 to 35 are not written.
	/// </summary>
	internal static void SetTrackTimelineExpanded(Engine.Editor.FloatCurveNative* self, [MarshalAs(UnmanagedType.U1)] bool expanded)
	{
		*(bool*)((byte*)self + 32) = expanded;
	}

	/// <summary>
	/// Returns the raw int with no range check, so a negative stored height comes back as it is.
	/// </summary>
	internal static int GetTrackTimelinePanelHeight(Engine.Editor.FloatCurveNative* self)
	{
		int result;
		result = *(int*)((byte*)self + 36);
		return result;
	}

	internal static void SetTrackTimelinePanelHeight(Engine.Editor.FloatCurveNative* self, int height)
	{
		*(int*)((byte*)self + 36) = height;
	}

	/// <summary>
	/// CurveMap follows the FloatCurveNative layout: the tree at byte 0, head at +24, size at +28,
	/// the expanded flag at 32 and the height at 36.
	/// </summary>
	internal static void ClearCurveMap(Engine.Editor.CurveMap* self)
	{
		ClearCurveMapNodes((std.CurveMapTree*)self);
	}

	internal static int GetCurveMapCount(Engine.Editor.CurveMap* self)
	{
		int result;
		result = (int)GetCurveMapSize((std.CurveMapTree*)self);
		return result;
	}

	internal static std.CurveMapTree.iterator* GetCurveMapBegin(Engine.Editor.CurveMap* self, std.CurveMapTree.iterator* _Result)
	{
		std.CurveMapTree.iterator* result;
		BeginCurveMap((std.CurveMapTree*)self, _Result);
		result = _Result;
		return result;
	}

	internal static std.CurveMapTree.iterator* GetCurveMapEnd(Engine.Editor.CurveMap* self, std.CurveMapTree.iterator* _Result)
	{
		std.CurveMapTree.iterator* result;
		EndCurveMap((std.CurveMapTree*)self, _Result);
		result = _Result;
		return result;
	}

	/// <summary>
	/// Uses the same one-byte nonzero test as IsTrackTimelineExpanded, applied to a CurveMap.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCurveTimelineExpanded(Engine.Editor.CurveMap* self)
	{
		bool result;
		result = *((byte*)self + 32) != 0;
		return result;
	}

	internal static void SetCurveTimelineExpanded(Engine.Editor.CurveMap* self, [MarshalAs(UnmanagedType.U1)] bool expanded)
	{
		*(bool*)((byte*)self + 32) = expanded;
	}

	internal static int GetCurveTimelinePanelHeight(Engine.Editor.CurveMap* self)
	{
		int result;
		result = *(int*)((byte*)self + 36);
		return result;
	}

	internal static void SetCurveTimelinePanelHeight(Engine.Editor.CurveMap* self, int height)
	{
		*(int*)((byte*)self + 36) = height;
	}

	/// <summary>
	/// ChannelMap also begins with its tree, so this clear leaves bytes 32 and 36 untouched.
	/// </summary>
	internal static void ClearChannelMap(Engine.Editor.ChannelMap* self)
	{
		ClearChannelMapNodes((std.ChannelMapTree*)self);
	}

	internal static int GetChannelMapCount(Engine.Editor.ChannelMap* self)
	{
		int result;
		result = (int)GetChannelMapSize((std.ChannelMapTree*)self);
		return result;
	}

	internal static std.ChannelMapTree.iterator* GetChannelMapBegin(Engine.Editor.ChannelMap* self, std.ChannelMapTree.iterator* _Result)
	{
		std.ChannelMapTree.iterator* result;
		BeginChannelMap((std.ChannelMapTree*)self, _Result);
		result = _Result;
		return result;
	}

	internal static std.ChannelMapTree.iterator* GetChannelMapEnd(Engine.Editor.ChannelMap* self, std.ChannelMapTree.iterator* _Result)
	{
		std.ChannelMapTree.iterator* result;
		EndChannelMap((std.ChannelMapTree*)self, _Result);
		result = _Result;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsChannelTimelineExpanded(Engine.Editor.ChannelMap* self)
	{
		bool result;
		result = *((byte*)self + 32) != 0;
		return result;
	}

	internal static void SetChannelTimelineExpanded(Engine.Editor.ChannelMap* self, [MarshalAs(UnmanagedType.U1)] bool expanded)
	{
		*(bool*)((byte*)self + 32) = expanded;
	}

	internal static int GetChannelTimelinePanelHeight(Engine.Editor.ChannelMap* self)
	{
		int result;
		result = *(int*)((byte*)self + 36);
		return result;
	}

	internal static void SetChannelTimelinePanelHeight(Engine.Editor.ChannelMap* self, int height)
	{
		*(int*)((byte*)self + 36) = height;
	}

	/// <summary>
	/// Reads NodeList as a NodeVector, so the count comes from GetNodeVectorSize as (last - first)
	/// &gt;&gt; 2.
	/// </summary>
	internal static int GetNodeCount(Engine.Resources.NodeList* self)
	{
		int result;
		result = (int)GetNodeVectorSize((std.NodeVector*)self);
		return result;
	}

	internal static std.NodeVector* CopyNodeVector(std.NodeVector* _Left, std.NodeVector* _Right)
	{
		std.NodeVector* result;
		// Guards against self-assignment. Without the guard, _Left would destroy or free the very
		// elements it is about to copy from.
		if (_Left != _Right)
		{
			// These locals hold the addresses of the first (+12), last (+16) and end (+20) fields,
			// not copies of them. Reads made after ReserveNodeVector therefore see the new
			// storage.
			Engine.Resources.IdeNode*** leftFirst = (Engine.Resources.IdeNode***)((byte*)_Left + 12);
			Engine.Resources.IdeNode*** leftLast = (Engine.Resources.IdeNode***)((byte*)_Left + 16);
			Engine.Resources.IdeNode*** leftEnd = (Engine.Resources.IdeNode***)((byte*)_Left + 20);
			Engine.Resources.IdeNode*** rightFirst = (Engine.Resources.IdeNode***)((byte*)_Right + 12);
			Engine.Resources.IdeNode*** rightLast = (Engine.Resources.IdeNode***)((byte*)_Right + 16);
			// An empty source only needs _Left emptied through EmptyNodeVector; its storage is not released
			// here.
			if (GetNodeVectorSize(_Right) == 0u)
			{
				EmptyNodeVector(_Left);
			}
			else if (GetNodeVectorSize(_Right) <= GetNodeVectorSize(_Left))
			{
				// Handles a _Right that fits in _Left's live elements. With _Left size 5 and
				// _Right size 3, three elements are assigned over the old ones, the two from val
				// to the old last are destroyed, and last becomes first + 3.
				Engine.Resources.IdeNode** val = CopyNodes(*rightFirst, *rightLast, *leftFirst);
				DestroyNodeRange(_Left, val, *leftLast);
				*leftLast = *leftFirst + GetNodeVectorSize(_Right);
			}
			else if (GetNodeVectorSize(_Right) <= GetNodeVectorCapacity(_Left))
			{
				// Handles a _Right that fits within capacity. With _Left size 2, capacity 8 and
				// _Right size 5, val2 is rightFirst + 2. Two elements are assigned over live
				// slots, three are constructed at the old last, and last ends at first + 5.
				Engine.Resources.IdeNode** val2 = *rightFirst + GetNodeVectorSize(_Left);
				CopyNodes(*rightFirst, val2, *leftFirst);
				*leftLast = UninitializedCopyNodes(_Left, val2, *rightLast, *leftLast);
			}
			else
			{
				// The old block is destroyed and then freed with its full capacity (end - first
				// elements) before the new storage is reserved. ReserveNodeVector nulls all three
				// fields before allocating.
				if (*leftFirst != null)
				{
					DestroyNodeRange(_Left, *leftFirst, *leftLast);
					DeallocateNodes((std.NativeValueA*)((byte*)_Left + 8), *leftFirst, (uint)(*leftEnd - *leftFirst));
				}
				// ReserveNodeVector returns false only for capacity 0. That cannot happen here,
				// because _Right is non-empty in this branch.
				if (ReserveNodeVector(_Left, GetNodeVectorSize(_Right)))
				{
					*leftLast = UninitializedCopyNodes(_Left, *rightFirst, *rightLast, *leftFirst);
				}
			}
		}
		result = _Left;
		return result;
	}

	/// <summary>
	/// Resets the buffer through InitKeyframeBuffer, then stores 0 as the frame float at +16 and -1 at +20.
	/// Callers can test for -1 to spot a key that has not been assigned.
	/// </summary>
	internal static Engine.Editor.FloatCurveNative.KeyframeWithFrame* ResetKeyframe(Engine.Editor.FloatCurveNative.KeyframeWithFrame* self)
	{
		Engine.Editor.FloatCurveNative.KeyframeWithFrame* result;
		// The buffer reset runs before the frame fields are written, and those fields sit just
		// past the value float at +12.
		InitKeyframeBuffer((Engine.KeyframeBuffer*)self);
		*(float*)((byte*)self + 16) = 0f;
		*(int*)((byte*)self + 20) = -1;
		result = self;
		return result;
	}

	/// <summary>
	/// An element slot is 12 bytes: the type int at +0, the first float at +4 and the second float
	/// at +8. For element_no 2 the type is at byte 24. element_no is not bounds-checked.
	/// </summary>
	internal static Engine.KeyframeTypeConst GetKeyframeType(Engine.KeyframeBuffer* self, int element_no)
	{
		Engine.KeyframeTypeConst result;
		result = (Engine.KeyframeTypeConst)(*(int*)((byte*)self + element_no * 12));
		return result;
	}

	internal static float GetKeyframeFirstValue(Engine.KeyframeBuffer* self, int element_no)
	{
		float result;
		result = *(float*)((byte*)self + element_no * 12 + 4);
		return result;
	}

	internal static float GetKeyframeSecondValue(Engine.KeyframeBuffer* self, int element_no)
	{
		float result;
		result = *(float*)((byte*)self + element_no * 12 + 8);
		return result;
	}

	/// <summary>
	/// Points 12 bytes in, which is past one 12-byte element slot. SetKeyframeValue writes the same
	/// address.
	/// </summary>
	internal static float* GetKeyframeValuePointer(Engine.KeyframeBuffer* self)
	{
		return (float*)((byte*)self + 12);
	}

	/// <summary>
	/// The value setters read this type to decide whether to mirror. Changing the type afterwards
	/// does not rewrite values already stored.
	/// </summary>
	internal static void SetKeyframeType(Engine.KeyframeBuffer* self, int element_no, Engine.KeyframeTypeConst t)
	{
		*(int*)((byte*)self + element_no * 12) = (int)t;
	}

	/// <summary>
	/// Unless the slot type is 3 (see IsKeyframeDiscrete), the value is mirrored into the second
	/// float so both halves match. For type 1, SetKeyframeFirstValue(0, 2.5f) leaves 2.5 at +4 and
	/// +8. For type 3, only +4 changes.
	/// </summary>
	internal static void SetKeyframeFirstValue(Engine.KeyframeBuffer* self, int element_no, float s)
	{
		*(float*)((byte*)self + element_no * 12 + 4) = s;
		if (!IsKeyframeDiscrete(self, element_no))
		{
			*(float*)((byte*)self + element_no * 12 + 8) = s;
		}
	}

	/// <summary>
	/// Mirrors in the other direction: the second float is written and, for any type but 3, copied
	/// into the first.
	/// </summary>
	internal static void SetKeyframeSecondValue(Engine.KeyframeBuffer* self, int element_no, float s)
	{
		*(float*)((byte*)self + element_no * 12 + 8) = s;
		if (!IsKeyframeDiscrete(self, element_no))
		{
			*(float*)((byte*)self + element_no * 12 + 4) = s;
		}
	}

	/// <summary>
	/// Copies the float that v points to into +12, the same address GetKeyframeValuePointer
	/// returns. v must point to a readable float.
	/// </summary>
	internal static void SetKeyframeValue(Engine.KeyframeBuffer* self, float* v)
	{
		*(float*)((byte*)self + 12) = *v;
	}

	/// <summary>
	/// Goes through GetTrackNodeFromIterator, which dereferences by way of the const_iterator path.
	/// </summary>
	internal static std.TrackNode* GetTrackNode(std.TrackMapTree.iterator* self)
	{
		std.TrackNode* result;
		result = GetTrackNodeFromIterator(self);
		return result;
	}

	/// <summary>
	/// Advances in place by viewing the iterator as a const_iterator, then returns self.
	/// </summary>
	internal static std.TrackMapTree.iterator* IncrementTrackIterator(std.TrackMapTree.iterator* self)
	{
		std.TrackMapTree.iterator* result;
		IncrementTrackConstIterator((std.TrackMapTree.const_iterator*)self);
		result = self;
		return result;
	}

	/// <summary>
	/// Negates IsTrackConstIteratorEqual, so the same validity checks run before the comparison.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTrackIteratorNotEqual(std.TrackMapTree.const_iterator* _Left, std.TrackMapTree.const_iterator* _Right)
	{
		return !IsTrackConstIteratorEqual(_Left, _Right);
	}

	/// <summary>
	/// Performs the ResetKeyframe steps on the curve layout: frame float 0 at +52 and the -1 marker
	/// at +56.
	/// </summary>
	internal static Engine.Editor.CurveMap.KeyframeWithFrame* ResetCurveKeyframe(Engine.Editor.CurveMap.KeyframeWithFrame* self)
	{
		Engine.Editor.CurveMap.KeyframeWithFrame* result;
		InitCurveKeyframeBuffer((Engine.CurveKeyframeBuffer*)self);
		*(float*)((byte*)self + 52) = 0f;
		*(int*)((byte*)self + 56) = -1;
		result = self;
		return result;
	}

	/// <summary>
	/// Curve buffers share the 12-byte slot layout. An element_no of 3 would start at byte 36,
	/// where GetCurveKeyframeVector's vector begins.
	/// </summary>
	internal static Engine.KeyframeTypeConst GetCurveKeyframeType(Engine.CurveKeyframeBuffer* self, int element_no)
	{
		Engine.KeyframeTypeConst result;
		result = (Engine.KeyframeTypeConst)(*(int*)((byte*)self + element_no * 12));
		return result;
	}

	internal static float GetCurveKeyframeFirstValue(Engine.CurveKeyframeBuffer* self, int element_no)
	{
		float result;
		result = *(float*)((byte*)self + element_no * 12 + 4);
		return result;
	}

	internal static float GetCurveKeyframeSecondValue(Engine.CurveKeyframeBuffer* self, int element_no)
	{
		float result;
		result = *(float*)((byte*)self + element_no * 12 + 8);
		return result;
	}

	/// <summary>
	/// Returns an address inside the buffer rather than a copy, so writes through it change the
	/// key.
	/// </summary>
	internal static MathLib.vector3d* GetCurveKeyframeVector(Engine.CurveKeyframeBuffer* self)
	{
		return (MathLib.vector3d*)((byte*)self + 36);
	}

	internal static void SetCurveKeyframeType(Engine.CurveKeyframeBuffer* self, int element_no, Engine.KeyframeTypeConst t)
	{
		*(int*)((byte*)self + element_no * 12) = (int)t;
	}

	/// <summary>
	/// The mirroring rule matches SetKeyframeFirstValue, with the discrete check IsCurveKeyframeDiscrete
	/// for the vector buffer layout.
	/// </summary>
	internal static void SetCurveKeyframeFirstValue(Engine.CurveKeyframeBuffer* self, int element_no, float s)
	{
		*(float*)((byte*)self + element_no * 12 + 4) = s;
		if (!IsCurveKeyframeDiscrete(self, element_no))
		{
			*(float*)((byte*)self + element_no * 12 + 8) = s;
		}
	}

	internal static void SetCurveKeyframeSecondValue(Engine.CurveKeyframeBuffer* self, int element_no, float s)
	{
		*(float*)((byte*)self + element_no * 12 + 8) = s;
		if (!IsCurveKeyframeDiscrete(self, element_no))
		{
			*(float*)((byte*)self + element_no * 12 + 4) = s;
		}
	}

	internal static std.CurveNode* GetCurveElement(std.CurveMapTree.iterator* self)
	{
		std.CurveNode* result;
		result = DereferenceCurveIterator(self);
		return result;
	}

	/// <summary>
	/// Moves through MoveCurveIteratorNext on a const_iterator view of the same memory.
	/// </summary>
	internal static std.CurveMapTree.iterator* IncrementCurveIterator(std.CurveMapTree.iterator* self)
	{
		std.CurveMapTree.iterator* result;
		MoveCurveIteratorNext((std.CurveMapTree.const_iterator*)self);
		result = self;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCurveIteratorNotEqual(std.CurveMapTree.const_iterator* _Left, std.CurveMapTree.const_iterator* _Right)
	{
		return !IsCurveConstIteratorEqual(_Left, _Right);
	}

	/// <summary>
	/// Channel layout: the frame float 0 goes at +64 and -1 at +68, right after the 16-byte colour
	/// at 48 (four floats, as InitColor writes them).
	/// </summary>
	internal static Engine.Editor.ChannelMap.KeyframeWithFrame* ResetChannelKeyframe(Engine.Editor.ChannelMap.KeyframeWithFrame* self)
	{
		Engine.Editor.ChannelMap.KeyframeWithFrame* result;
		InitChannelKeyframeBuffer((Engine.ChannelKeyframeBuffer*)self);
		*(float*)((byte*)self + 64) = 0f;
		*(int*)((byte*)self + 68) = -1;
		result = self;
		return result;
	}

	internal static Engine.KeyframeTypeConst GetChannelKeyframeType(Engine.ChannelKeyframeBuffer* self, int element_no)
	{
		Engine.KeyframeTypeConst result;
		result = (Engine.KeyframeTypeConst)(*(int*)((byte*)self + element_no * 12));
		return result;
	}

	internal static float GetChannelKeyframeFirstValue(Engine.ChannelKeyframeBuffer* self, int element_no)
	{
		float result;
		result = *(float*)((byte*)self + element_no * 12 + 4);
		return result;
	}

	internal static float GetChannelKeyframeSecondValue(Engine.ChannelKeyframeBuffer* self, int element_no)
	{
		float result;
		result = *(float*)((byte*)self + element_no * 12 + 8);
		return result;
	}

	/// <summary>
	/// An element_no of 4 would start at 48, the colour's offset. The pointer gives live access to
	/// the buffer.
	/// </summary>
	internal static MathLib.Color4* GetChannelKeyframeColor(Engine.ChannelKeyframeBuffer* self)
	{
		return (MathLib.Color4*)((byte*)self + 48);
	}

	internal static void SetChannelKeyframeType(Engine.ChannelKeyframeBuffer* self, int element_no, Engine.KeyframeTypeConst t)
	{
		*(int*)((byte*)self + element_no * 12) = (int)t;
	}

	/// <summary>
	/// The mirroring rule matches SetKeyframeFirstValue, with the discrete check IsChannelKeyframeDiscrete
	/// for the colour buffer layout.
	/// </summary>
	internal static void SetChannelKeyframeFirstValue(Engine.ChannelKeyframeBuffer* self, int element_no, float s)
	{
		*(float*)((byte*)self + element_no * 12 + 4) = s;
		if (!IsChannelKeyframeDiscrete(self, element_no))
		{
			*(float*)((byte*)self + element_no * 12 + 8) = s;
		}
	}

	internal static void SetChannelKeyframeSecondValue(Engine.ChannelKeyframeBuffer* self, int element_no, float s)
	{
		*(float*)((byte*)self + element_no * 12 + 8) = s;
		if (!IsChannelKeyframeDiscrete(self, element_no))
		{
			*(float*)((byte*)self + element_no * 12 + 4) = s;
		}
	}

	/// <summary>
	/// Dereferences the channel iterator through DereferenceChannelIterator, with no checks of its
	/// own.
	/// </summary>
	internal static std.ChannelNode* GetChannelElement(std.ChannelMapTree.iterator* self)
	{
		std.ChannelNode* result;
		result = DereferenceChannelIterator(self);
		return result;
	}

	internal static std.ChannelMapTree.iterator* IncrementChannelIterator(std.ChannelMapTree.iterator* self)
	{
		std.ChannelMapTree.iterator* result;
		MoveChannelIteratorNext((std.ChannelMapTree.const_iterator*)self);
		result = self;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsChannelIteratorNotEqual(std.ChannelMapTree.const_iterator* _Left, std.ChannelMapTree.const_iterator* _Right)
	{
		return !IsChannelConstIteratorEqual(_Left, _Right);
	}

	/// <summary>
	/// Stores _Ptr over whatever was held. The old pointer is not released here.
	/// </summary>
	internal static std.StringPointer* SetPointer(std.StringPointer* self, sbyte* _Ptr)
	{
		*(sbyte**)self = _Ptr;
		return self;
	}

	/// <summary>
	/// Deletes the held pointer but leaves the field unchanged, so GetPointer returns the same
	/// address until SetPointer or DetachPointer runs.
	/// </summary>
	internal static void ReleasePointer(std.StringPointer* self)
	{
		delete((void*)*(sbyte**)self);
	}

	internal static sbyte* GetPointer(std.StringPointer* self)
	{
		return *(sbyte**)self;
	}

	/// <summary>
	/// Hands ownership to the caller. The field is nulled, so a later ReleasePointer no longer
	/// holds the detached pointer.
	/// </summary>
	internal static sbyte* DetachPointer(std.StringPointer* self)
	{
		sbyte* detached = *(sbyte**)self;
		*(sbyte**)self = null;
		return detached;
	}

	/// <summary>
	/// The release methods reinterpret one address along a chain of types. HeadNode passes through
	/// Branch, Frame and Track to ReleaseTrackMapProxy. RootNode passes through Slot, Index and
	/// Span to ReleaseCurveMapProxy. LinkNode passes through Cell, Marker and Entry to
	/// ReleaseChannelMapProxy. NodeList and LeafNode go straight to their proxies.
	/// </summary>
	internal static void ReleaseNodeList(std.NodeListHolder* self)
	{
		ReleaseNodeVectorProxy((std.NodeListHead*)self);
	}

	internal static void ReleaseHeadNode(std.HeadNodeHolder* self)
	{
		ReleaseBranchNode((std.HeadNode*)self);
	}

	internal static void ReleaseRootNode(std.RootNodeHolder* self)
	{
		ReleaseSlotNode((std.RootNode*)self);
	}

	internal static void ReleaseLinkNode(std.LinkNodeHolder* self)
	{
		ReleaseCellNode((std.LinkNode*)self);
	}

	internal static void ReleaseLeafNode(std.LeafNodeHolder* self)
	{
		ReleaseTextureProxy((std.LeafNode*)self);
	}

	/// <summary>
	/// One link in the HeadNode chain. Its only work is the cast.
	/// </summary>
	internal static void ReleaseBranchNode(std.HeadNode* self)
	{
		ReleaseFrameNode((std.BranchNode*)self);
	}

	internal static void ReleaseSlotNode(std.RootNode* self)
	{
		ReleaseIndexNode((std.SlotNode*)self);
	}

	internal static void ReleaseCellNode(std.LinkNode* self)
	{
		ReleaseMarkerNode((std.CellNode*)self);
	}

	internal static void ReleaseFrameNode(std.BranchNode* self)
	{
		ReleaseTrackNode((std.FrameNode*)self);
	}

	internal static void ReleaseIndexNode(std.SlotNode* self)
	{
		ReleaseSpanNode((std.IndexNode*)self);
	}

	internal static void ReleaseMarkerNode(std.CellNode* self)
	{
		ReleaseEntryNode((std.MarkerNode*)self);
	}

	internal static void ReleaseTrackNode(std.FrameNode* self)
	{
		ReleaseTrackMapProxy((std.TrackNodeStore*)self);
	}

	internal static void ReleaseSpanNode(std.IndexNode* self)
	{
		ReleaseCurveMapProxy((std.SpanNode*)self);
	}

	internal static void ReleaseEntryNode(std.MarkerNode* self)
	{
		ReleaseChannelMapProxy((std.EntryNode*)self);
	}

	/// <summary>
	/// Writes r, g, b and a as consecutive floats at 0, 4, 8 and 12, then returns e for chaining.
	/// </summary>
	internal static MathLib.Color4* InitColor(MathLib.Color4* e, float r, float g, float b, float a)
	{
		*(float*)e = r;
		*(float*)((byte*)e + 4) = g;
		*(float*)((byte*)e + 8) = b;
		*(float*)((byte*)e + 12) = a;
		return e;
	}

	internal static uint GetTexturePatternCapacity(std.TextureBase* self)
	{
		uint result;
		// Patterns are 20 bytes each, so capacity is (end - first) / 20. With first at 1000 and
		// end at 1100, the 100 bytes give 5. A null first gives 0 without reading end.
		result = (*(int*)((byte*)self + 12) == 0) ? 0u : (uint)((*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12)) / 20);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReserveTexturePatterns(std.TextureBase* self, uint _Capacity)
	{
		bool result;
		// All three fields are nulled before any check, so any block held before is dropped
		// without being freed. For _Capacity 4, end lands 80 bytes past first, and last starts
		// equal to first, giving size 0.
		Engine.TexturePattern** first = (Engine.TexturePattern**)((byte*)self + 12);
		Engine.TexturePattern** last = (Engine.TexturePattern**)((byte*)self + 16);
		Engine.TexturePattern** end = (Engine.TexturePattern**)((byte*)self + 20);
		*first = null;
		*last = null;
		*end = null;
		// With zero capacity the pointers stay null and the method returns false.
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			// Over GetTexturePatternMaxSize, ThrowTexturePatternsTooLong runs and the pointers stay null. The
			// method still returns true afterwards.
			if (GetTexturePatternMaxSize(self) < _Capacity)
			{
				ThrowTexturePatternsTooLong();
			}
			else
			{
				*first = AllocateTexturePatterns((std.ValuePointerSwapper*)((byte*)self + 8), _Capacity);
				*last = *first;
				*end = (Engine.TexturePattern*)((byte*)*first + (int)_Capacity * 20);
			}
			result = true;
		}
		return result;
	}

	internal static void DestroyTexturePatternRange(std.TextureBase* self, Engine.TexturePattern* _First, Engine.TexturePattern* _Last)
	{
		// Destroys the patterns in [_First, _Last) through the allocator view at +8. The memory
		// stays allocated.
		DestroyTexturePatterns(_First, _Last, (std.ValuePointerSwapper*)((byte*)self + 8));
	}

	internal static void ClearTexturePatterns(std.TextureBase* self)
	{
		Engine.TexturePattern** first = (Engine.TexturePattern**)((byte*)self + 12);
		Engine.TexturePattern** last = (Engine.TexturePattern**)((byte*)self + 16);
		Engine.TexturePattern** end = (Engine.TexturePattern**)((byte*)self + 20);
		// Elements are destroyed before their storage is freed. The count passed is the capacity,
		// (end - first) / 20, not the size. Afterwards the capacity reads 0.
		if (*first != null)
		{
			DestroyTexturePatternRange(self, *first, *last);
			DeallocateTexturePatterns((std.ValuePointerSwapper*)((byte*)self + 8), *first, (uint)(((byte*)*end - (byte*)*first) / 20));
		}
		*first = null;
		*last = null;
		*end = null;
	}

	internal static Engine.TexturePattern* FillTexturePatterns(std.TextureBase* self, Engine.TexturePattern* _Ptr, uint _Count, Engine.TexturePattern* _Val)
	{
		Engine.TexturePattern* result;
		// Constructs _Count copies of *_Val starting at _Ptr. The return value is the address just
		// past them: a _Count of 3 gives _Ptr + 60 bytes.
		UninitializedFillTexturePatterns(_Ptr, _Count, _Val, (std.ValuePointerSwapper*)((byte*)self + 8));
		result = (Engine.TexturePattern*)((byte*)_Ptr + (int)(_Count * 20u));
		return result;
	}

	internal static std.ValuePointerSwapper* GetAllocator(std.ValuePointerSwapper* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self whatever other is, just like the one-argument overload.
	/// </summary>
	[SpecialName]
	internal static std.ValuePointerSwapper* GetAllocator(std.ValuePointerSwapper* self, std.ValuePointerSwapper* other)
	{
		return self;
	}

	internal static void DeallocateTexturePatterns(std.ValuePointerSwapper* allocator, Engine.TexturePattern* _Ptr, uint count)
	{
		// Frees the block through delete. The count and allocator do not change what is freed.
		delete((void*)_Ptr);
	}

	internal static std.TexturePatternIterator* InitTexturePatternIterator(std.TexturePatternIterator* self, Engine.TexturePattern* _Ptr, std._Container_base_aux* _Pvector)
	{
		std.TexturePatternIterator* result;
		// Builds the iterator by filling its cursor base with the element pointer and the owning
		// vector.
		InitTexturePatternCursor((std.TexturePatternCursor*)self, _Ptr, _Pvector);
		result = self;
		return result;
	}

	internal static Engine.TexturePattern* DereferenceTexturePatternIterator(std.TexturePatternIterator* self)
	{
		Engine.TexturePattern* result;
		result = DereferenceTexturePatternCursor((std.TexturePatternCursor*)self);
		return result;
	}

	/// <summary>
	/// The offset is negated before it reaches MoveTexturePatternIterator, so a positive _Off moves
	/// the iterator in the direction MoveTexturePatternIterator treats as negative.
	/// </summary>
	internal static std.TexturePatternIterator* OffsetIterator(std.TexturePatternIterator* self, int _Off)
	{
		std.TexturePatternIterator* result;
		result = MoveTexturePatternIterator(self, -_Off);
		return result;
	}

	internal static std.TexturePatternCursor* IncrementTexturePatternIterator(std.TexturePatternCursor* self)
	{
		// Calls _invalid_parameter_noinfo when the iterator holds no value.
		if (!IteratorHasValue((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		// Also calls it when the element pointer at +4 is at or past the container's +16 field
		// (last, in the TextureBase layout). The comparison is unsigned. The pointer then moves
		// one 20-byte element.
		if ((uint)(*(int*)((byte*)self + 4)) >= (uint)(*(int*)((byte*)GetBoundContainer((std._Iterator_base_aux*)self) + 16)))
		{
			_invalid_parameter_noinfo();
		}
		*(int*)((byte*)self + 4) += 20;
		return self;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTexturePatternIteratorEqual(std.TexturePatternCursor* self, std.TexturePatternCursor* _Right)
	{
		// Both iterators must pass IteratorHasValue and IteratorEquals, or
		// _invalid_parameter_noinfo runs. Equality then compares the element pointers at +4.
		if (!IteratorHasValue((std._Iterator_base_aux*)self) || !IteratorEquals((std._Iterator_base_aux*)self, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)self + 4) == *(int*)((byte*)_Right + 4);
	}

	internal static std.TrackMapTree.const_iterator* GetTrackMapBegin(Engine.Editor.FloatCurveNative* self, std.TrackMapTree.const_iterator* _Result)
	{
		std.TrackMapTree.const_iterator* result;
		// The const_iterator storage is passed to BeginTrackMap by a pointer cast, so both
		// iterator kinds share one layout here.
		BeginTrackMap((std.TrackMapTree*)self, (std.TrackMapTree.iterator*)_Result);
		result = _Result;
		return result;
	}

	internal static std.TrackMapTree.const_iterator* GetTrackMapEnd(Engine.Editor.FloatCurveNative* self, std.TrackMapTree.const_iterator* _Result)
	{
		std.TrackMapTree.const_iterator* result;
		EndTrackMap((std.TrackMapTree*)self, (std.TrackMapTree.iterator*)_Result);
		result = _Result;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTrackMapEmpty(Engine.Editor.FloatCurveNative* self)
	{
		bool result;
		result = IsTrackMapTreeEmpty((std.TrackMapTree*)self);
		return result;
	}

	/// <summary>
	/// begin is built from the leftmost node, and end is always built from the head node at
	/// +24.
	/// </summary>
	internal static std.TrackMapTree.iterator* BeginTrackMap(std.TrackMapTree* self, std.TrackMapTree.iterator* _Result)
	{
		std.TrackMapTree.iterator* result;
		// In an empty tree the leftmost link is the head, so begin equals end.
		InitTrackIterator(_Result, *GetTrackLeftmost(self), self);
		result = _Result;
		return result;
	}

	internal static std.TrackMapTree.iterator* EndTrackMap(std.TrackMapTree* self, std.TrackMapTree.iterator* _Result)
	{
		std.TrackMapTree.iterator* result;
		InitTrackIterator(_Result, *(int*)((byte*)self + 24), self);
		result = _Result;
		return result;
	}

	internal static uint GetTrackMapSize(std.TrackMapTree* self)
	{
		uint result;
		// ClearTrackMapNodes sets this count to 0 and CopyTrackMapTree copies it from the source.
		result = (uint)(*(int*)((byte*)self + 28));
		return result;
	}

	internal static void ClearTrackMapNodes(std.TrackMapTree* self)
	{
		// The subtree is erased before the links are reset, because erasing needs the old root.
		// The result is the empty form: root, leftmost and rightmost all point to the head at +24,
		// and size is 0.
		EraseTrackSubtree(self, *GetTrackRoot(self));
		*GetTrackRoot(self) = *(int*)((byte*)self + 24);
		*(int*)((byte*)self + 28) = 0;
		*GetTrackLeftmost(self) = *(int*)((byte*)self + 24);
		*GetTrackRightmost(self) = *(int*)((byte*)self + 24);
	}

	internal static std.TrackMapTree.const_iterator* FindTrackKey(std.TrackMapTree* self, std.TrackMapTree.const_iterator* _Result, float* _Keyval)
	{
		std.TrackMapTree.const_iterator* result;
		// Wraps the node returned by GetTrackLowerBound. No equality test against *_Keyval is made
		// here, so check the found key or compare with end.
		InitTrackConstIterator(_Result, GetTrackLowerBound(self, _Keyval), self);
		result = _Result;
		return result;
	}

	internal static void CopyTrackMapTree(std.TrackMapTree* self, std.TrackMapTree* _Right)
	{
		*GetTrackRoot(self) = CopyTrackSubtree(self, *GetTrackRoot(_Right), *(int*)((byte*)self + 24));
		*(int*)((byte*)self + 28) = (int)GetTrackMapSize(_Right);
		// Tests the isnil byte of the new root. An empty copy points leftmost and rightmost at the
		// head, and a filled one uses the subtree minimum and maximum.
		if (*GetTrackNodeIsnil(*GetTrackRoot(self)) == 0)
		{
			*GetTrackLeftmost(self) = GetTrackSubtreeMin(*GetTrackRoot(self));
			*GetTrackRightmost(self) = GetTrackSubtreeMax(*GetTrackRoot(self));
		}
		else
		{
			*GetTrackLeftmost(self) = *(int*)((byte*)self + 24);
			*GetTrackRightmost(self) = *(int*)((byte*)self + 24);
		}
	}

	internal static std.CurveMapTree.const_iterator* GetCurveMapBegin(Engine.Editor.CurveMap* self, std.CurveMapTree.const_iterator* _Result)
	{
		std.CurveMapTree.const_iterator* result;
		BeginCurveMap((std.CurveMapTree*)self, (std.CurveMapTree.iterator*)_Result);
		result = _Result;
		return result;
	}

	internal static std.CurveMapTree.const_iterator* GetCurveMapEnd(Engine.Editor.CurveMap* self, std.CurveMapTree.const_iterator* _Result)
	{
		std.CurveMapTree.const_iterator* result;
		EndCurveMap((std.CurveMapTree*)self, (std.CurveMapTree.iterator*)_Result);
		result = _Result;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsCurveMapEmpty(Engine.Editor.CurveMap* self)
	{
		bool result;
		result = IsCurveMapTreeEmpty((std.CurveMapTree*)self);
		return result;
	}

	internal static std.CurveMapTree.iterator* BeginCurveMap(std.CurveMapTree* self, std.CurveMapTree.iterator* _Result)
	{
		std.CurveMapTree.iterator* result;
		// Follows the same rule as BeginTrackMap: begin comes from the leftmost link, so an empty
		// map has begin equal to end.
		InitCurveIterator(_Result, *GetCurveLeftmost(self), self);
		result = _Result;
		return result;
	}

	internal static std.CurveMapTree.iterator* EndCurveMap(std.CurveMapTree* self, std.CurveMapTree.iterator* _Result)
	{
		std.CurveMapTree.iterator* result;
		InitCurveIterator(_Result, *(int*)((byte*)self + 24), self);
		result = _Result;
		return result;
	}

	internal static uint GetCurveMapSize(std.CurveMapTree* self)
	{
		uint result;
		result = (uint)(*(int*)((byte*)self + 28));
		return result;
	}

	internal static void ClearCurveMapNodes(std.CurveMapTree* self)
	{
		// The curve tree uses the same clear order as ClearTrackMapNodes: erase first, then reset
		// the links to the head and the size to 0.
		EraseCurveSubtree(self, *GetCurveRoot(self));
		*GetCurveRoot(self) = *(int*)((byte*)self + 24);
		*(int*)((byte*)self + 28) = 0;
		*GetCurveLeftmost(self) = *(int*)((byte*)self + 24);
		*GetCurveRightmost(self) = *(int*)((byte*)self + 24);
	}

	internal static std.CurveMapTree.const_iterator* FindCurveKey(std.CurveMapTree* self, std.CurveMapTree.const_iterator* _Result, float* _Keyval)
	{
		std.CurveMapTree.const_iterator* result;
		// As in FindTrackKey, the lower-bound node is wrapped without an equality check.
		InitCurveConstIterator(_Result, GetCurveLowerBound(self, _Keyval), self);
		result = _Result;
		return result;
	}

	internal static void CopyCurveMapTree(std.CurveMapTree* self, std.CurveMapTree* _Right)
	{
		*GetCurveRoot(self) = CopyCurveSubtree(self, *GetCurveRoot(_Right), *(int*)((byte*)self + 24));
		*(int*)((byte*)self + 28) = (int)GetCurveMapSize(_Right);
		// An empty copy falls back to the head for leftmost and rightmost; otherwise they are the
		// subtree minimum and maximum.
		if (*GetCurveNodeIsnil(*GetCurveRoot(self)) == 0)
		{
			*GetCurveLeftmost(self) = GetCurveSubtreeMin(*GetCurveRoot(self));
			*GetCurveRightmost(self) = GetCurveSubtreeMax(*GetCurveRoot(self));
		}
		else
		{
			*GetCurveLeftmost(self) = *(int*)((byte*)self + 24);
			*GetCurveRightmost(self) = *(int*)((byte*)self + 24);
		}
	}

	internal static std.ChannelMapTree.const_iterator* GetChannelMapBegin(Engine.Editor.ChannelMap* self, std.ChannelMapTree.const_iterator* _Result)
	{
		std.ChannelMapTree.const_iterator* result;
		BeginChannelMap((std.ChannelMapTree*)self, (std.ChannelMapTree.iterator*)_Result);
		result = _Result;
		return result;
	}

	internal static std.ChannelMapTree.const_iterator* GetChannelMapEnd(Engine.Editor.ChannelMap* self, std.ChannelMapTree.const_iterator* _Result)
	{
		std.ChannelMapTree.const_iterator* result;
		EndChannelMap((std.ChannelMapTree*)self, (std.ChannelMapTree.iterator*)_Result);
		result = _Result;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsChannelMapEmpty(Engine.Editor.ChannelMap* self)
	{
		bool result;
		result = IsChannelMapTreeEmpty((std.ChannelMapTree*)self);
		return result;
	}

	internal static std.ChannelMapTree.iterator* BeginChannelMap(std.ChannelMapTree* self, std.ChannelMapTree.iterator* _Result)
	{
		std.ChannelMapTree.iterator* result;
		// The channel begin comes from the leftmost link, and the end from the head at +24.
		InitChannelIterator(_Result, *GetChannelLeftmost(self), self);
		result = _Result;
		return result;
	}

	internal static std.ChannelMapTree.iterator* EndChannelMap(std.ChannelMapTree* self, std.ChannelMapTree.iterator* _Result)
	{
		std.ChannelMapTree.iterator* result;
		InitChannelIterator(_Result, *(int*)((byte*)self + 24), self);
		result = _Result;
		return result;
	}

	internal static uint GetChannelMapSize(std.ChannelMapTree* self)
	{
		uint result;
		result = (uint)(*(int*)((byte*)self + 28));
		return result;
	}

	internal static void ClearChannelMapNodes(std.ChannelMapTree* self)
	{
		// Erases the channel tree before resetting it to the empty form.
		EraseChannelSubtree(self, *GetChannelRoot(self));
		*GetChannelRoot(self) = *(int*)((byte*)self + 24);
		*(int*)((byte*)self + 28) = 0;
		*GetChannelLeftmost(self) = *(int*)((byte*)self + 24);
		*GetChannelRightmost(self) = *(int*)((byte*)self + 24);
	}

	internal static std.ChannelMapTree.const_iterator* FindChannelKey(std.ChannelMapTree* self, std.ChannelMapTree.const_iterator* _Result, float* _Keyval)
	{
		std.ChannelMapTree.const_iterator* result;
		InitChannelConstIterator(_Result, GetChannelLowerBound(self, _Keyval), self);
		result = _Result;
		return result;
	}

	internal static void CopyChannelMapTree(std.ChannelMapTree* self, std.ChannelMapTree* _Right)
	{
		*GetChannelRoot(self) = CopyChannelSubtree(self, *GetChannelRoot(_Right), *(int*)((byte*)self + 24));
		*(int*)((byte*)self + 28) = (int)GetChannelMapSize(_Right);
		// Uses the same isnil test as CopyTrackMapTree to choose between the head and the subtree
		// extremes.
		if (*GetChannelNodeIsnil(*GetChannelRoot(self)) == 0)
		{
			*GetChannelLeftmost(self) = GetChannelSubtreeMin(*GetChannelRoot(self));
			*GetChannelRightmost(self) = GetChannelSubtreeMax(*GetChannelRoot(self));
		}
		else
		{
			*GetChannelLeftmost(self) = *(int*)((byte*)self + 24);
			*GetChannelRightmost(self) = *(int*)((byte*)self + 24);
		}
	}

	internal static uint GetNodeVectorCapacity(std.NodeVector* self)
	{
		uint result;
		// Node pointers are 4 bytes, so capacity is (end - first) >> 2: 32 bytes give 8. A null
		// first gives 0.
		result = (*(int*)((byte*)self + 12) == 0) ? 0u : (uint)(*(int*)((byte*)self + 20) - *(int*)((byte*)self + 12) >> 2);
		return result;
	}

	internal static std.NodeVectorIterator* BeginNodeVector(std.NodeVector* self, std.NodeVectorIterator* _Result)
	{
		std.NodeVectorIterator* result;
		// Begin wraps first at +12, with the vector itself as the iterator's container.
		InitNodeVectorIterator(_Result, *(Engine.Resources.IdeNode***)((byte*)self + 12), (std._Container_base_aux*)self);
		result = _Result;
		return result;
	}

	internal static uint GetNodeVectorSize(std.NodeVector* self)
	{
		uint result;
		// Size is (last - first) >> 2 with no null test. When both fields are null, this gives 0.
		result = (uint)(*(int*)((byte*)self + 16) - *(int*)((byte*)self + 12) >> 2);
		return result;
	}

	/// <summary>
	/// The same reserve rules as ReserveTexturePatterns apply, with 4-byte elements. The pointers
	/// are nulled first, zero capacity returns false, and over the limit calls ThrowNodeVectorTooLong.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool ReserveNodeVector(std.NodeVector* self, uint _Capacity)
	{
		bool result;
		// For _Capacity 8, end is first plus 8 elements, which is 32 bytes further on.
		Engine.Resources.IdeNode*** first = (Engine.Resources.IdeNode***)((byte*)self + 12);
		Engine.Resources.IdeNode*** last = (Engine.Resources.IdeNode***)((byte*)self + 16);
		Engine.Resources.IdeNode*** end = (Engine.Resources.IdeNode***)((byte*)self + 20);
		*first = null;
		*last = null;
		*end = null;
		if (_Capacity == 0)
		{
			result = false;
		}
		else
		{
			if (GetNodeVectorMaxSize(self) < _Capacity)
			{
				ThrowNodeVectorTooLong();
			}
			else
			{
				*first = AllocateNodes((std.NativeValueA*)((byte*)self + 8), _Capacity);
				*last = *first;
				*end = *first + _Capacity;
			}
			result = true;
		}
		return result;
	}

	internal static void DestroyNodeRange(std.NodeVector* self, Engine.Resources.IdeNode** _First, Engine.Resources.IdeNode** _Last)
	{
		// Destroys the elements without freeing them. DeallocateNodes releases the storage
		// separately.
		DestroyNodes(_First, _Last, (std.NativeValueA*)((byte*)self + 8));
	}

	internal static void ClearNodeVector(std.NodeVector* self)
	{
		Engine.Resources.IdeNode*** first = (Engine.Resources.IdeNode***)((byte*)self + 12);
		Engine.Resources.IdeNode*** last = (Engine.Resources.IdeNode***)((byte*)self + 16);
		Engine.Resources.IdeNode*** end = (Engine.Resources.IdeNode***)((byte*)self + 20);
		// Elements are destroyed before the block is freed with its full capacity count.
		// Afterwards all three fields are null, so both size and capacity read 0.
		if (*first != null)
		{
			DestroyNodeRange(self, *first, *last);
			DeallocateNodes((std.NativeValueA*)((byte*)self + 8), *first, (uint)(*end - *first));
		}
		*first = null;
		*last = null;
		*end = null;
	}

	internal static std.NativeValueA* GetVectorAllocator(std.NativeValueA* self)
	{
		return self;
	}

	/// <summary>
	/// Returns self and ignores other, just like GetAllocator.
	/// </summary>
	[SpecialName]
	internal static std.NativeValueA* GetVectorAllocator(std.NativeValueA* self, std.NativeValueA* other)
	{
		return self;
	}

	internal static void DeallocateNodes(std.NativeValueA* allocator, Engine.Resources.IdeNode** _Ptr, uint count)
	{
		delete((void*)_Ptr);
	}

	internal static Engine.KeyframeElementInfo* AsElementInfo(Engine.KeyframeBuffer* self)
	{
		Engine.KeyframeElementInfo* result;
		// Reinterprets the buffer start, which is element slot 0, as element info. No data is
		// copied.
		result = (Engine.KeyframeElementInfo*)self;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsKeyframeDiscrete(Engine.KeyframeBuffer* self, int element_no)
	{
		// Type 3 marks a slot whose two floats are kept separate. For every other type, the
		// setters mirror one value into both floats.
		return *(int*)((byte*)self + element_no * 12) == 3;
	}

	internal static std.TrackNode* GetTrackNodeFromIterator(std.TrackMapTree.iterator* self)
	{
		std.TrackNode* result;
		// Dereferences through the const_iterator path by a pointer cast.
		result = DereferenceTrackIterator((std.TrackMapTree.const_iterator*)self);
		return result;
	}

	internal static std.TrackNode* GetTrackNodeFromConstIterator(std.TrackMapTree.const_iterator* self)
	{
		std.TrackNode* result;
		result = DereferenceTrackIterator(self);
		return result;
	}

	internal static std.TrackMapTree.const_iterator* IncrementTrackConstIterator(std.TrackMapTree.const_iterator* self)
	{
		std.TrackMapTree.const_iterator* result;
		// Moves forward in place and returns self.
		MoveTrackIteratorNext(self);
		result = self;
		return result;
	}

	internal static std.TrackMapTree.const_iterator* DecrementTrackConstIterator(std.TrackMapTree.const_iterator* self)
	{
		std.TrackMapTree.const_iterator* result;
		// Moves back in place and returns self.
		MoveTrackIteratorPrevious(self);
		result = self;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsTrackConstIteratorEqual(std.TrackMapTree.const_iterator* _Left, std.TrackMapTree.const_iterator* _Right)
	{
		// Makes the same checks as IsTexturePatternIteratorEqual, then compares the node values at
		// +4.
		if (!IteratorHasValue((std._Iterator_base_aux*)_Left) || !IteratorEquals((std._Iterator_base_aux*)_Left, (std._Iterator_base_aux*)_Right))
		{
			_invalid_parameter_noinfo();
		}
		return *(int*)((byte*)_Left + 4) == *(int*)((byte*)_Right + 4);
	}

	internal static Engine.KeyframeElementInfo* AsCurveElementInfo(Engine.CurveKeyframeBuffer* self)
	{
		Engine.KeyframeElementInfo* result;
		// Reinterprets the curve buffer the same way AsElementInfo does; its slots share the
		// 12-byte layout.
		result = (Engine.KeyframeElementInfo*)self;
		return result;
	}
}
