/*
 * Keeps the two pointer-triple vectors of the native layer working. Init gives each vector its own
 * iterator proxy and an empty first, last and end. Append and insert first call a Grow step that,
 * once size reaches capacity, asks the Reserve function for half as much room again and copies the
 * old elements across before freeing the old block. Erase moves the tail down one slot and
 * destroys the last slot. The checked iterator helpers test each position against the bound
 * vector's first and last.
 */
using System;

/// <summary>
/// The two vectors of the native layer: the child-node vector (std.NodeVector, IdeNode* elements)
/// and the texture-pattern vector (std.TextureBase, 20-byte Engine.TexturePattern elements). Both
/// keep +0 proxy, +8 allocator, +12 first, +16 last and +20 end.
/// </summary>
internal unsafe partial class Module1
{
	internal static std.NodeVector* InitNodeVector(std.NodeVector* target)
	{
		// The proxy comes first, so iterators made from this vector can be bound to it; zero
		// first, last and end then mean an empty vector with no storage.
		AllocateProxy((std._Container_base_aux*)target);
		*(int*)((byte*)target + 12) = 0;
		*(int*)((byte*)target + 16) = 0;
		*(int*)((byte*)target + 20) = 0;
		return target;
	}

	internal static void ReleaseNodeVector(std.NodeVector* target)
	{
		// The elements are cleared before the vector is handed down its release chain, which ends
		// by freeing the proxy.
		ClearNodeVector(target);
		ReleaseNodeList((std.NodeListHolder*)target);
	}

	/// <summary>
	/// Empties the vector and keeps its storage.
	/// </summary>
	internal static void EmptyNodeVector(std.NodeVector* self)
	{
		Engine.Resources.IdeNode*** first = (Engine.Resources.IdeNode***)((byte*)self + 12);
		Engine.Resources.IdeNode*** last = (Engine.Resources.IdeNode***)((byte*)self + 16);
		// Elements are destroyed while first and last still span them; last then collapses to
		// first and end is untouched, so the capacity stays.
		DestroyNodeRange(self, *first, *last);
		*last = *first;
	}

	internal static Engine.Resources.IdeNode** CopyNodes(Engine.Resources.IdeNode** _First, Engine.Resources.IdeNode** _Last, Engine.Resources.IdeNode** _Dest)
	{
		return CopyForward(_First, _Last, _Dest, null, new std._Scalar_ptr_iterator_tag(), new std._Range_checked_iterator_tag());
	}

	internal static Engine.Resources.IdeNode** UninitializedCopyNodes(std.NodeVector* self, Engine.Resources.IdeNode** _First, Engine.Resources.IdeNode** _Last, Engine.Resources.IdeNode** _Dest)
	{
		// The allocator slot at +8 goes with the copy, which writes into storage that holds no
		// elements yet; GrowNodeVector uses this to fill a new block.
		return MoveRangeAllocated(_First, _Last, _Dest, (std.NativeValueA*)((byte*)self + 8), new std._Undefined_move_tag(), new std._Range_checked_iterator_tag());
	}

	internal static Engine.Resources.IdeNode** CopyForwardOptimizedNode(Engine.Resources.IdeNode** _First, Engine.Resources.IdeNode** _Last, Engine.Resources.IdeNode** _Dest, std.NativeValueA* _Al)
	{
		return CopyForward(_First, _Last, _Dest, _Al, new std._Scalar_ptr_iterator_tag(), new std._Range_checked_iterator_tag());
	}

	internal static uint GetNodeVectorMaxSize(std.NodeVector* self)
	{
		// The largest count whose byte size fits a uint; with 4-byte pointers that is
		// uint.MaxValue / 4 = 1073741823.
		return uint.MaxValue / (uint)sizeof(Engine.Resources.IdeNode*);
	}

	internal static void ThrowNodeVectorTooLong()
	{
		throw new InvalidOperationException("vector<T> too long");
	}

	internal static Engine.Resources.IdeNode** AllocateNodes(std.NativeValueA* _Al, uint _Count)
	{
		// OperatorNew zero-fills the block and throws OutOfMemoryException rather than returning
		// null.
		return (Engine.Resources.IdeNode**)OperatorNew(_Count * (uint)sizeof(Engine.Resources.IdeNode*));
	}

	/// <summary>
	/// The elements are plain pointers: destroying them never frees a child node.
	/// </summary>
	internal static void DestroyNodes(Engine.Resources.IdeNode** _First, Engine.Resources.IdeNode** _Last, std.NativeValueA* _Al)
	{
	}

	internal static std.NodeVectorIterator* InitNodeVectorIterator(std.NodeVectorIterator* self, Engine.Resources.IdeNode** _Ptr, std._Container_base_aux* _Pvector)
	{
		AssignIteratorBase((std._Iterator_base_aux*)self, _Pvector);
		*(Engine.Resources.IdeNode***)((byte*)self + 4) = _Ptr;
		return self;
	}

	/// <summary>
	/// Makes room for one more element, moving the elements to a block half as large again.
	/// </summary>
	private static void GrowNodeVector(std.NodeVector* self)
	{
		Engine.Resources.IdeNode** oldFirst = *(Engine.Resources.IdeNode***)((byte*)self + 12);
		Engine.Resources.IdeNode** oldLast = *(Engine.Resources.IdeNode***)((byte*)self + 16);
		uint capacity = GetNodeVectorCapacity(self);
		// With a spare slot the element goes in place and nothing moves.
		if (GetNodeVectorSize(self) < capacity)
		{
			return;
		}
		// The new capacity is capacity plus half of it, at least one more: 0 becomes 1, 1 becomes
		// 2, 4 becomes 6 and 5 becomes 7. When Reserve returns true, the old elements are copied
		// into the block now at +12 and last is set past them.
		if (ReserveNodeVector(self, capacity + Math.Max(1u, capacity / 2)))
		{
			*(Engine.Resources.IdeNode***)((byte*)self + 16) = UninitializedCopyNodes(self, oldFirst, oldLast, *(Engine.Resources.IdeNode***)((byte*)self + 12));
		}
		// A vector that never had storage has a null first, so there is no old block to destroy or
		// free.
		if (oldFirst != null)
		{
			DestroyNodeRange(self, oldFirst, oldLast);
			DeallocateNodes((std.NativeValueA*)((byte*)self + 8), oldFirst, capacity);
		}
	}

	internal static void AddChildNode(Engine.Resources.NodeList* list, Engine.Resources.IdeNode* child)
	{
		// Appending is an insert at the current count, the one index past the elements that insert
		// accepts.
		InsertChildNode(list, GetNodeCount(list), child);
	}

	/// <summary>
	/// Inserts before position index, 0 to the count; any other index is an invalid parameter.
	/// </summary>
	internal static void InsertChildNode(Engine.Resources.NodeList* list, int index, Engine.Resources.IdeNode* child)
	{
		std.NodeVector* self = (std.NodeVector*)list;
		// index equal to the count is allowed and puts the child at the end.
		if (index < 0 || index > GetNodeCount(list))
		{
			_invalid_parameter_noinfo();
		}
		// Growing may move the elements to a new block, so where and last are read only
		// afterwards.
		GrowNodeVector(self);
		Engine.Resources.IdeNode*** last = (Engine.Resources.IdeNode***)((byte*)self + 16);
		Engine.Resources.IdeNode** where = *(Engine.Resources.IdeNode***)((byte*)self + 12) + index;
		// The range from where to last moves up one slot, copied from the back because source and
		// destination overlap; with 3 children and index 1, children 2 and 1 move to slots 3 and
		// 2.
		CopyBackward(where, *last, *last + 1, new std.random_access_iterator_tag(), new std._Scalar_ptr_iterator_tag(), new std._Range_checked_iterator_tag());
		*where = child;
		++*last;
	}

	internal static void RemoveChildNode(Engine.Resources.NodeList* list, int index)
	{
		std.NodeVector* self = (std.NodeVector*)list;
		if (index < 0 || index >= GetNodeCount(list))
		{
			_invalid_parameter_noinfo();
		}
		Engine.Resources.IdeNode*** last = (Engine.Resources.IdeNode***)((byte*)self + 16);
		Engine.Resources.IdeNode** where = *(Engine.Resources.IdeNode***)((byte*)self + 12) + index;
		// The tail moves down over the erased slot; with 4 children and index 1, children 2 and 3
		// move to slots 1 and 2, and slot 3 is destroyed before last drops to 3.
		CopyNodes(where + 1, *last, where);
		DestroyNodeRange(self, *last - 1, *last);
		--*last;
	}

	internal static void ClearChildNodes(Engine.Resources.NodeList* list)
	{
		EmptyNodeVector((std.NodeVector*)list);
	}

	internal static std.TextureBase* InitTextureBase(std.TextureBase* target)
	{
		AllocateProxy((std._Container_base_aux*)target);
		*(int*)((byte*)target + 12) = 0;
		*(int*)((byte*)target + 16) = 0;
		*(int*)((byte*)target + 20) = 0;
		return target;
	}

	/// <summary>
	/// Allocates and constructs a texture, the twin of DestroyTextureHandle(texture, 1u).
	/// </summary>
	internal static Engine.Editor.Texture* CreateTextureHandle()
	{
		// The block is zeroed and the texture starts with its pattern vector, so the texture
		// pointer serves as the vector pointer.
		Engine.Editor.Texture* texture = (Engine.Editor.Texture*)OperatorNew((uint)sizeof(Engine.Editor.Texture));
		InitTextureBase((std.TextureBase*)texture);
		return texture;
	}

	internal static void DestroyTextureBase(std.TextureBase* target)
	{
		// The patterns are released before the texture goes down its release chain, which ends by
		// freeing the proxy.
		ClearTexturePatterns(target);
		ReleaseLeafNode((std.LeafNodeHolder*)target);
	}

	/// <summary>
	/// Empties the vector and keeps its storage.
	/// </summary>
	internal static void ClearTextureBase(std.TextureBase* target)
	{
		Engine.TexturePattern** first = (Engine.TexturePattern**)((byte*)target + 12);
		Engine.TexturePattern** last = (Engine.TexturePattern**)((byte*)target + 16);
		// The patterns are released first, then last collapses to first while end is kept, so the
		// block can be reused.
		DestroyTexturePatternRange(target, *first, *last);
		*last = *first;
	}

	internal static Engine.TexturePattern* CopyTexturePatterns(Engine.TexturePattern* _First, Engine.TexturePattern* _Last, Engine.TexturePattern* _Dest)
	{
		// The copy runs forward, so it may overlap when the destination lies before the source, as
		// in RemoveTexturePattern; it returns the end of the written range.
		for (; _First != _Last; ++_First, ++_Dest)
		{
			*_Dest = *_First;
		}
		return _Dest;
	}

	internal static Engine.TexturePattern* UninitializedCopyTexturePatterns(std.TextureBase* self, Engine.TexturePattern* _First, Engine.TexturePattern* _Last, Engine.TexturePattern* _Dest)
	{
		return MoveRangeWithAllocator(_First, _Last, _Dest, (std.ValuePointerSwapper*)((byte*)self + 8), new std._Undefined_move_tag(), new std._Range_checked_iterator_tag());
	}

	internal static Engine.TexturePattern* CopyForwardOptimizedPattern(Engine.TexturePattern* _First, Engine.TexturePattern* _Last, Engine.TexturePattern* _Dest, std.ValuePointerSwapper* _Al)
	{
		// The allocator is ignored; patterns are copied as plain structs.
		return CopyTexturePatterns(_First, _Last, _Dest);
	}

	internal static uint GetTexturePatternMaxSize(std.TextureBase* self)
	{
		// For 20-byte patterns this is uint.MaxValue / 20 = 214748364.
		return uint.MaxValue / (uint)sizeof(Engine.TexturePattern);
	}

	internal static void ThrowTexturePatternsTooLong()
	{
		throw new InvalidOperationException("vector<T> too long");
	}

	internal static Engine.TexturePattern* AllocateTexturePatterns(std.ValuePointerSwapper* _Al, uint _Count)
	{
		return (Engine.TexturePattern*)OperatorNew(_Count * (uint)sizeof(Engine.TexturePattern));
	}

	internal static void DestroyTexturePatterns(Engine.TexturePattern* _First, Engine.TexturePattern* _Last, std.ValuePointerSwapper* _Al)
	{
		for (; _First != _Last; ++_First)
		{
			// Each pattern gets ReleasePattern; unlike the node vector, destroying these elements
			// does work.
			ReleasePattern(_First);
		}
	}

	internal static void UninitializedFillTexturePatterns(Engine.TexturePattern* _First, uint _Count, Engine.TexturePattern* _Val, std.ValuePointerSwapper* _Al)
	{
		// Writes _Count copies of the value pattern, one after another.
		for (; 0 < _Count; --_Count, ++_First)
		{
			*_First = *_Val;
		}
	}

	internal static std.TexturePatternCursor* InitTexturePatternCursor(std.TexturePatternCursor* self, Engine.TexturePattern* _Ptr, std._Container_base_aux* _Pvector)
	{
		AssignIteratorBase((std._Iterator_base_aux*)self, _Pvector);
		*(Engine.TexturePattern**)((byte*)self + 4) = _Ptr;
		return self;
	}

	/// <summary>
	/// Checked dereference: the iterator must be bound and point before the vector's last.
	/// </summary>
	internal static Engine.TexturePattern* DereferenceTexturePatternCursor(std.TexturePatternCursor* self)
	{
		Engine.TexturePattern* ptr = *(Engine.TexturePattern**)((byte*)self + 4);
		// Because of the short-circuit, an unbound iterator is rejected before its container is
		// read; a pointer at last is the end position and cannot be dereferenced.
		if (!IteratorHasValue((std._Iterator_base_aux*)self) || ptr >= *(Engine.TexturePattern**)((byte*)GetBoundContainer((std._Iterator_base_aux*)self) + 16))
		{
			_invalid_parameter_noinfo();
		}
		return ptr;
	}

	/// <summary>
	/// Checked +=: the iterator must be bound and stay between the vector's first and last.
	/// </summary>
	internal static std.TexturePatternIterator* MoveTexturePatternIterator(std.TexturePatternIterator* self, int _Off)
	{
		if (!IteratorHasValue((std._Iterator_base_aux*)self))
		{
			_invalid_parameter_noinfo();
		}
		byte* vector = (byte*)GetBoundContainer((std._Iterator_base_aux*)self);
		Engine.TexturePattern* ptr = *(Engine.TexturePattern**)((byte*)self + 4) + _Off;
		// The bound is inclusive of last, so an iterator may move to the end position but not past
		// it.
		if (ptr < *(Engine.TexturePattern**)(vector + 12) || ptr > *(Engine.TexturePattern**)(vector + 16))
		{
			_invalid_parameter_noinfo();
		}
		*(Engine.TexturePattern**)((byte*)self + 4) = ptr;
		return self;
	}

	/// <summary>
	/// Makes room for one more pattern, moving the patterns to a block half as large again.
	/// </summary>
	private static void GrowTextureBase(std.TextureBase* self)
	{
		Engine.TexturePattern* oldFirst = *(Engine.TexturePattern**)((byte*)self + 12);
		Engine.TexturePattern* oldLast = *(Engine.TexturePattern**)((byte*)self + 16);
		uint capacity = GetTexturePatternCapacity(self);
		// GetListCount gives the current pattern count, compared here with capacity.
		if (GetListCount(self) < capacity)
		{
			return;
		}
		if (ReserveTexturePatterns(self, capacity + Math.Max(1u, capacity / 2)))
		{
			*(Engine.TexturePattern**)((byte*)self + 16) = UninitializedCopyTexturePatterns(self, oldFirst, oldLast, *(Engine.TexturePattern**)((byte*)self + 12));
		}
		if (oldFirst != null)
		{
			DestroyTexturePatternRange(self, oldFirst, oldLast);
			DeallocateTexturePatterns((std.ValuePointerSwapper*)((byte*)self + 8), oldFirst, capacity);
		}
	}

	internal static void AppendTexturePattern(Engine.Editor.Texture* texture, Engine.TexturePattern* pattern)
	{
		std.TextureBase* self = (std.TextureBase*)texture;
		// Growing may move the patterns, so last is read after it.
		GrowTextureBase(self);
		// FillTexturePatterns writes one copy of the pattern at last and returns the new last.
		Engine.TexturePattern** last = (Engine.TexturePattern**)((byte*)self + 16);
		*last = FillTexturePatterns(self, *last, 1u, pattern);
	}

	/// <summary>
	/// Erases pattern index; an index outside the patterns is an invalid parameter.
	/// </summary>
	internal static void RemoveTexturePattern(Engine.Editor.Texture* texture, int index)
	{
		std.TextureBase* self = (std.TextureBase*)texture;
		// Only an existing pattern may be erased: 0 to count minus 1.
		if (index < 0 || index >= GetTexturePatternCount(texture))
		{
			_invalid_parameter_noinfo();
		}
		Engine.TexturePattern** last = (Engine.TexturePattern**)((byte*)self + 16);
		Engine.TexturePattern* where = *(Engine.TexturePattern**)((byte*)self + 12) + index;
		// The patterns after where move down one slot, and the final slot, now a duplicate, is
		// destroyed before last drops.
		CopyTexturePatterns(where + 1, *last, where);
		DestroyTexturePatternRange(self, *last - 1, *last);
		--*last;
	}
}
