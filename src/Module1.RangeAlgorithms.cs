/*
 * Pointer-range helpers modeled on standard-library iterator algorithms, for arrays of IdeNode
 * pointers and TexturePattern items. The tag parameters only choose an overload, and their values
 * are never read. The forward and backward copies take the element count from the pointer
 * difference, move the bytes with memmove_s and return the far end of what was written. The other
 * helpers unwrap iterators or forward to the optimized copy routines.
 */
using Engine;
using Engine.Resources;

internal partial class Module1
{
    /// <summary>
    /// Zero counts as positive: SelectBySign(0, 1, -1) returns 1.
    /// </summary>
    internal static int SelectBySign(int cond, int positive, int negative)
    {
        return cond >= 0 ? positive : negative;
    }

    internal static unsafe TexturePattern* DereferencePattern(TexturePattern** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *_It;
    }

    internal static unsafe IdeNode** DereferenceNode(IdeNode*** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *_It;
    }

    internal static unsafe IdeNode** CopyForward(IdeNode** _First,
        IdeNode** _Last,
        IdeNode** _Dest,
        std.NativeValueA* allocator,
        std._Scalar_ptr_iterator_tag pointerTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        // The count is in elements; with three pointers between First and Last it is 3, and the
        // return value is Dest + 3.
        uint _Count = (uint)(_Last - _First);
        IdeNode** _Dest_c = (IdeNode**)((byte*)_Dest + _Count * (uint)sizeof(IdeNode*));

        // memmove_s handles overlapping source and destination, and an empty range skips the call.
        if (_Count > 0)
            memmove_s(_Dest, _Count * (uint)sizeof(IdeNode*), _First, _Count * (uint)sizeof(IdeNode*));
        return _Dest_c;
    }

    internal static unsafe TexturePattern* MoveRangeWithAllocator(TexturePattern* _First,
        TexturePattern* _Last,
        TexturePattern* _Dest,
        std.ValuePointerSwapper* _Al,
        std._Undefined_move_tag moveTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        // Passes the range and allocator on and ignores both tags.
        return CopyForwardOptimizedPattern(_First, _Last, _Dest, _Al);
    }

    internal static unsafe IdeNode** GetBaseIterator(std.IteratorBase* _It)
    {
        std._Different_checked_iterator_base_type_tag _Unchecked_tag = new std._Different_checked_iterator_base_type_tag();
        // A new tag object selects the checked overload, which reads the stored element pointer.
        return GetBaseIteratorChecked(_It, _Unchecked_tag);
    }

    internal static unsafe std._Scalar_ptr_iterator_tag GetDefaultIteratorTag(std.IteratorBase* _It, IdeNode*** _Ptr)
    {
        return new std._Scalar_ptr_iterator_tag();
    }

    internal static unsafe IdeNode** CopyForwardScalar(IdeNode** _First,
        IdeNode** _Last,
        IdeNode** _Dest,
        std.NativeValueA* allocator,
        std._Scalar_ptr_iterator_tag pointerTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        uint _Count = (uint)(_Last - _First);
        IdeNode** _Dest_c = (IdeNode**)((byte*)_Dest + _Count * (uint)sizeof(IdeNode*));

        if (_Count > 0)
            memmove_s(_Dest, _Count * (uint)sizeof(IdeNode*), _First, _Count * (uint)sizeof(IdeNode*));
        return _Dest_c;
    }

    internal static unsafe IdeNode** MoveRangeAllocated(IdeNode** _First,
        IdeNode** _Last,
        IdeNode** _Dest,
        std.NativeValueA* _Al,
        std._Undefined_move_tag moveTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        return CopyForwardOptimizedNode(_First, _Last, _Dest, _Al);
    }

    internal static unsafe IdeNode** CopyBackward(IdeNode** _First,
        IdeNode** _Last,
        IdeNode** _Dest,
        std.random_access_iterator_tag iteratorTag,
        std._Scalar_ptr_iterator_tag pointerTag,
        std._Range_checked_iterator_tag rangeTag)
    {
        // Here Dest marks the end of the destination: with 3 elements the data lands at Dest - 3
        // through Dest - 1, and Dest - 3 is returned.
        int _Count = (int)(_Last - _First);
        IdeNode** _Dest_c = (IdeNode**)((byte*)_Dest - _Count * sizeof(IdeNode*));

        if (_Count > 0)
            memmove_s(_Dest_c, (uint)(_Count * sizeof(IdeNode*)), _First, (uint)(_Count * sizeof(IdeNode*)));
        return _Dest_c;
    }

    internal static unsafe void ReleasePattern(TexturePattern* _Ptr)
    {
    }

    internal static unsafe IdeNode** GetBaseIteratorChecked(std.IteratorBase* _It, std._Different_checked_iterator_base_type_tag tag)
    {
        return GetIteratorPosition(_It);
    }

    internal static unsafe std.random_access_iterator_tag* PassThroughIterator(std.random_access_iterator_tag* _It, IdeNode*** _Unchecked_tag)
    {
        return _It;
    }

    internal static unsafe IdeNode** GetIteratorPosition(std.IteratorBase* _It)
    {
        // Reads the element pointer stored 4 bytes into the iterator object.
        return *(IdeNode***)((byte*)_It + 4);
    }

    internal static unsafe void FillRange(IdeNode** _First,
        uint _Count,
        IdeNode** _Val,
        std._Range_checked_iterator_tag rangeTag)
    {
        // Copies *_Val into each of the _Count slots and re-reads it on every pass; a count of 0
        // writes nothing.
        for (; 0 < _Count; --_Count, ++_First)
            *_First = *_Val;
    }
}
