/*
 * Low-level helpers for pointer-based containers, bounded wide-string routines, a video-info
 * ListView filler and disc-drive callbacks. The containers hold 4-byte values, 56-byte
 * _MIB_IPFORWARDROW route rows or 28-byte records. Iterators are two-word blocks: a container
 * pointer at offset 0 and an element pointer at offset 4. Constructors range-check the element
 * against the container, comparisons require both sides to share a non-null container, and
 * violations go to _invalid_parameter_noinfo. Copy, fill and destroy routines use memmove_s or
 * per-record CopyRecord and RecordDestructor calls, and several share one body, differing only in
 * tag parameters that are never read. The cd* callbacks store a status in shared fields or post
 * it, or a progress percentage, to a window handle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Management;
using Microsoft.Win32;
using System.Threading;

unsafe partial class Module1
{
    /// <summary>
    /// Both iterators must hold the same non-null container word at offset 0, or
    /// _invalid_parameter_noinfo is called. Equality then depends only on the element pointers at
    /// offset 4.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorEquals(std.checked_iterator* iterator, std.checked_iterator* _Right)
    {
        uint container;

        container = *(uint*)iterator;
        if (container == 0 || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(uint*)((byte*)iterator + 4) == *(uint*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Clears the container slot, then requires the container's words at index 1 and 2 to bound
    /// _Ptr, both ends inclusive. A null _Pvector fails too. Example: bounds 0x1000 and 0x10E0
    /// accept _Ptr 0x10E0 but reject 0x10E8. The container and element pointers are stored after
    /// the check.
    /// </summary>
    internal static std.route_const_iterator* ConstructIterator(std.route_const_iterator* iterator, _MIB_IPFORWARDROW* _Ptr, std._Container_base* _Pvector)
    {
        *(std._Container_base**)iterator = null;
        if (_Pvector == null || ((uint*)_Pvector)[1] > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= ((uint*)_Pvector)[2]))
        {
            _invalid_parameter_noinfo();
        }
        *(std._Container_base**)iterator = _Pvector;
        *(_MIB_IPFORWARDROW**)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Element count between two route iterators: the byte difference between the offset-4 pointers
    /// divided by the 56-byte row size. Rows 112 bytes apart give 2, and the result is negative
    /// when iterator lies before _Right. The shared-container check runs first.
    /// </summary>
    internal static int IteratorDistance(std.route_const_iterator* iterator, std.route_iterator* _Right)
    {
        uint container;

        container = *(uint*)iterator;
        if (container == 0 || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) / 56;
    }

    /// <summary>
    /// Same range rule as ConstructIterator, applied to a pointer to 4-byte values.
    /// </summary>
    internal static std.dword_const_iterator* ConstructConstIterator(std.dword_const_iterator* iterator, uint* _Ptr, std._Container_base* _Pvector)
    {
        *(uint**)iterator = null;
        if (_Pvector == null || ((uint*)_Pvector)[1] > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= ((uint*)_Pvector)[2]))
        {
            _invalid_parameter_noinfo();
        }
        *(std._Container_base**)iterator = _Pvector;
        *(uint**)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Subtraction binds before &gt;&gt;, so the byte difference is shifted right by 2, dividing by
    /// the 4-byte element size. A 12-byte gap gives 3. The shift is arithmetic, so -8 gives -2.
    /// </summary>
    internal static int ConstIteratorDistance(std.dword_const_iterator* iterator, std.dword_iterator* _Right)
    {
        uint container;

        container = *(uint*)iterator;
        if (container == 0 || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    /// <summary>
    /// Same container check as IteratorEquals. Returns true when the element pointers differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorNotEquals(std.dword_iterator* iterator, std.dword_iterator* _Right)
    {
        uint container;

        container = *(uint*)iterator;
        if (container == 0 || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(uint*)((byte*)iterator + 4) != *(uint*)((byte*)_Right + 4);
    }

    /// <summary>
    /// 153391689 × 28 = 4294967292, so this count of 28-byte records keeps the byte total inside 32
    /// bits. One more record would overflow. The allocator argument is not read.
    /// </summary>
    internal static uint GetMaxAllocCountRecord(std.record_allocator* allocator)
    {
        return 153391689u;
    }

    /// <summary>
    /// 76695844 × 56 = 4294967264, the largest count of 56-byte rows whose byte size fits in 32
    /// bits.
    /// </summary>
    internal static uint GetMaxAllocCountRoute(std.route_allocator* allocator)
    {
        return 76695844u;
    }

    /// <summary>
    /// Route rows are plain data with no per-element teardown, so releasing a range does nothing.
    /// </summary>
    internal static void ReleaseRouteRange(std.route_allocator* allocator, _MIB_IPFORWARDROW* _First, _MIB_IPFORWARDROW* _Last)
    {
    }

    /// <summary>
    /// The count is ignored; delete frees the whole buffer at once.
    /// </summary>
    internal static void DeallocateRouteBuffer(std.route_buffer_allocator* allocator, _MIB_IPFORWARDROW* _Ptr, uint count)
    {
        delete(_Ptr);
    }

    /// <summary>
    /// 1073741823 × 4 = 4294967292, the largest count of 4-byte values whose byte size fits in 32
    /// bits.
    /// </summary>
    internal static uint GetMaxDwordCount(std.dword_allocator* allocator)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Same null-then-check-then-store sequence as ConstructIterator, producing a mutable route
    /// iterator.
    /// </summary>
    internal static std.route_iterator* MakeRouteIterator(std.route_iterator* iterator, _MIB_IPFORWARDROW* _Ptr, std._Container_base* _Pvector)
    {
        *(std.route_iterator**)iterator = null;
        if (_Pvector == null || ((uint*)_Pvector)[1] > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= ((uint*)_Pvector)[2]))
        {
            _invalid_parameter_noinfo();
        }
        *(std._Container_base**)iterator = _Pvector;
        *(_MIB_IPFORWARDROW**)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Same 56-byte division as IteratorDistance, between two mutable route iterators.
    /// </summary>
    internal static int RouteIteratorDistance(std.route_iterator* iterator, std.route_iterator* _Right)
    {
        uint container;

        container = *(uint*)iterator;
        if (container == 0 || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return (*(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4)) / 56;
    }

    /// <summary>
    /// Same range check as ConstructConstIterator, producing a mutable iterator over 4-byte values.
    /// </summary>
    internal static std.dword_iterator* MakeDwordIterator(std.dword_iterator* iterator, uint* _Ptr, std._Container_base* _Pvector)
    {
        *(uint**)iterator = null;
        if (_Pvector == null || ((uint*)_Pvector)[1] > (nuint)(nint)_Ptr || !((nuint)(nint)_Ptr <= ((uint*)_Pvector)[2]))
        {
            _invalid_parameter_noinfo();
        }
        *(std._Container_base**)iterator = _Pvector;
        *(uint**)((byte*)iterator + 4) = _Ptr;
        return iterator;
    }

    /// <summary>
    /// Byte difference shifted right by 2, as in ConstIteratorDistance.
    /// </summary>
    internal static int DwordIteratorDistance(std.dword_iterator* iterator, std.dword_iterator* _Right)
    {
        uint container;

        container = *(uint*)iterator;
        if (container == 0 || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((byte*)iterator + 4) - *(int*)((byte*)_Right + 4) >> 2;
    }

    /// <summary>
    /// Same body as IteratorEquals, for iterators over 4-byte values.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DwordIteratorEquals(std.dword_iterator* iterator, std.dword_iterator* _Right)
    {
        uint container;

        container = *(uint*)iterator;
        if (container == 0 || container != *(uint*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(uint*)((byte*)iterator + 4) == *(uint*)((byte*)_Right + 4);
    }

    /// <summary>
    /// Writes null into the first word and returns the same pointer, so the call can be chained.
    /// </summary>
    internal static std.handle* InitEmptyHandle(std.handle* handle)
    {
        *(std.handle**)handle = null;
        return handle;
    }

    internal static std.iterator* InitEmptyIterator(std.iterator* iterator)
    {
        *(std.iterator**)iterator = null;
        return iterator;
    }

    /// <summary>
    /// Same cap as GetMaxAllocCountRoute: 76695844 rows of 56 bytes.
    /// </summary>
    internal static uint GetMaxByteCount(std.route_buffer_allocator* allocator)
    {
        return 76695844u;
    }

    /// <summary>
    /// Moves 28-byte records front to back. Source record i is passed to CopyRecord with
    /// destination slot i. Returns the destination end, so 3 records (84 bytes) give _Dest + 84
    /// bytes.
    /// </summary>
    internal static std.string_record* MoveRecordRange(std.string_record* _First, std.string_record* _Last, std.string_record* _Dest)
    {
        std.string_record* result;
        std.string_record* current;
        long offset;

        // The end is computed up front from the byte span rounded down to whole records. The loop
        // result is therefore not needed to return it.
        result = (std.string_record*)((byte*)_Dest + ((byte*)_Last - (byte*)_First) / 28 * 28);
        current = _First;
        if (_First != _Last)
        {
            // A fixed byte offset from each source record to its destination lets one moving
            // pointer address both sides.
            offset = (byte*)_Dest - (byte*)_First;
            do
            {
                CopyRecord((std.string_record*)((byte*)current + offset), current);
                current = (std.string_record*)((byte*)current + 28);
            }
            while (current != _Last);
        }
        return result;
    }

    /// <summary>
    /// memmove_s with equal size and count copies count × 4 bytes in one block, so overlapping
    /// ranges are handled. Example: 5 values copy 20 bytes and return _Dest + 5.
    /// </summary>
    internal static uint* CopyDwordRange(uint* _First, uint* _Last, uint* _Dest)
    {
        uint* result;
        int count;
        int byteCount;

        count = (int)(_Last - _First);
        byteCount = count * 4;
        result = (uint*)((byte*)_Dest + byteCount);
        if (count > 0)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return result;
    }

    /// <summary>
    /// Writes *_Val into _Count consecutive slots, re-reading it on every pass. A _Count of 0
    /// writes nothing. The allocator is not read.
    /// </summary>
    internal static void FillDwordRange(uint* _First, uint _Count, uint* _Val, std.dword_allocator* _Al)
    {
        uint* current;
        uint remaining;

        remaining = _Count;
        current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining -= 1u;
                current = current + 1;
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Tears down each 28-byte record with RecordDestructor, in order. An empty range does nothing.
    /// </summary>
    internal static void DestroyRecordRange(std.destructible_record* _First, std.destructible_record* _Last, std.record_allocator* _Al)
    {
        std.destructible_record* current;

        current = _First;
        if (_First != _Last)
        {
            do
            {
                RecordDestructor(current);
                current = (std.destructible_record*)((byte*)current + 28);
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// Four-byte values need no teardown, so destroying a range does nothing.
    /// </summary>
    internal static void DestroyDwordRange(uint* _First, uint* _Last, std.dword_allocator* _Al)
    {
    }

    /// <summary>
    /// Same copy as CopyDwordRange, with the count held unsigned. Returns _Ptr advanced past the
    /// copied values.
    /// </summary>
    internal static uint* CopyDwordsAndAdvance(std.dword_buffer_allocator* allocator, uint* _First, uint* _Last, uint* _Ptr)
    {
        uint* result;
        uint count;
        int byteCount;

        count = (uint)(int)(_Last - _First);
        byteCount = (int)count * 4;
        result = (uint*)((byte*)_Ptr + byteCount);
        if (count > 0u)
        {
            memmove_s(_Ptr, (uint)byteCount, _First, (uint)byteCount);
        }
        return result;
    }

    /// <summary>
    /// Assigns *_Val to every slot in the half-open range from _First up to, but not including,
    /// _Last.
    /// </summary>
    internal static void AssignDwordRange(uint* _First, uint* _Last, uint* _Val)
    {
        uint* current;

        current = _First;
        if (_First != _Last)
        {
            do
            {
                *current = *_Val;
                current = current + 1;
            }
            while (current != _Last);
        }
    }

    /// <summary>
    /// _Dest marks the end of the target. The block lands in the count × 4 bytes just before it,
    /// and that start is returned. Example: 3 values with _Dest at 0x2010 copy to 0x2004, and
    /// 0x2004 is returned.
    /// </summary>
    internal static uint* CopyDwordsBackward(uint* _First, uint* _Last, uint* _Dest)
    {
        int count;
        int byteCount;
        uint* destination;

        count = (int)(_Last - _First);
        byteCount = count * 4;
        destination = (uint*)((byte*)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s(destination, (uint)byteCount, _First, (uint)byteCount);
        }
        return destination;
    }

    /// <summary>
    /// Route rows need no per-element teardown.
    /// </summary>
    internal static void DestroyRouteRange(_MIB_IPFORWARDROW* _First, _MIB_IPFORWARDROW* _Last, std.route_buffer_allocator* _Al)
    {
    }

    /// <summary>
    /// Same body as MoveRecordRange; the three tag parameters are not read.
    /// </summary>
    internal static std.string_record* MoveRecordRangeTagged(std.string_record* _First, std.string_record* _Last, std.string_record* _Dest, std.random_access_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        std.string_record* result;
        std.string_record* current;
        long offset;

        result = (std.string_record*)((byte*)_Dest + ((byte*)_Last - (byte*)_First) / 28 * 28);
        current = _First;
        if (_First != _Last)
        {
            offset = (byte*)_Dest - (byte*)_First;
            do
            {
                CopyRecord((std.string_record*)((byte*)current + offset), current);
                current = (std.string_record*)((byte*)current + 28);
            }
            while (current != _Last);
        }
        return result;
    }

    /// <summary>
    /// Returns an empty tag value; both arguments are unread.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag MakeRouteIteratorTag(_MIB_IPFORWARDROW** first, _MIB_IPFORWARDROW** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static uint* DereferenceDwordIterator(uint** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Returns the tag pointer it was given, unchanged.
    /// </summary>
    internal static std.random_access_iterator_tag* SelectIteratorTag(std.random_access_iterator_tag* tag, uint** first, uint** last)
    {
        return tag;
    }

    internal static std._Scalar_ptr_iterator_tag ScalarIteratorTag(uint** first, uint** last)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Same body as CopyDwordRange; the tags are not read.
    /// </summary>
    internal static uint* CopyDwordRangeTagged(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag iteratorCategory, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        uint* result;
        int count;
        int byteCount;

        count = (int)(_Last - _First);
        byteCount = count * 4;
        result = (uint*)((byte*)_Dest + byteCount);
        if (count > 0)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return result;
    }

    /// <summary>
    /// Same body as FillDwordRange; the allocator and tags are unread.
    /// </summary>
    internal static void FillDwordRangeTagged(uint* _First, uint _Count, uint* _Val, std.dword_allocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        uint* current;
        uint remaining;

        remaining = _Count;
        current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining -= 1u;
                current = current + 1;
            }
            while (remaining > 0u);
        }
    }

    internal static std._Nonscalar_ptr_iterator_tag NonscalarIteratorTag(std.destructible_record** first, std.destructible_record** last)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Advances _First itself in 28-byte steps, calling RecordDestructor on each record until
    /// _Last.
    /// </summary>
    internal static void DestroyRecordRangeTagged(std.destructible_record* _First, std.destructible_record* _Last, std.record_allocator* _Al, std._Nonscalar_ptr_iterator_tag pointerCategory)
    {
        if (_First != _Last)
        {
            do
            {
                RecordDestructor(_First);
                _First = (std.destructible_record*)((byte*)_First + 28);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns the element pointer stored at the start of the iterator block.
    /// </summary>
    internal static _MIB_IPFORWARDROW* DereferenceRouteIterator(_MIB_IPFORWARDROW** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Returns the tag pointer unchanged; the iterator arguments are unread.
    /// </summary>
    internal static std.random_access_iterator_tag* IdentityIteratorTag(std.random_access_iterator_tag* tag, _MIB_IPFORWARDROW** first, _MIB_IPFORWARDROW** last)
    {
        return tag;
    }

    internal static std._Undefined_move_tag UndefinedMoveTag(_MIB_IPFORWARDROW** iterator)
    {
        return default(std._Undefined_move_tag);
    }

    internal static void DestroyDwordRangeTagged(uint* _First, uint* _Last, std.dword_allocator* _Al, std._Scalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Same forward copy as CopyDwordRange; the allocator is not read.
    /// </summary>
    internal static uint* CopyDwordRangeAlloc(uint* _First, uint* _Last, uint* _Dest, std.dword_allocator* _Al)
    {
        uint* result;
        uint count;
        int byteCount;

        count = (uint)(int)(_Last - _First);
        byteCount = (int)count * 4;
        result = (uint*)((byte*)_Dest + byteCount);
        if (count > 0u)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return result;
    }

    /// <summary>
    /// Assigns *_Val across the half-open range by moving _First itself.
    /// </summary>
    internal static void FillDwordRangeSimple(uint* _First, uint* _Last, uint* _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = _First + 1;
            }
            while (_First != _Last);
        }
    }

    internal static std._Undefined_move_tag UndefinedMoveTagDword(uint** iterator)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Same body as CopyDwordsBackward: _Dest is the target's end, and the start of the copied
    /// block is returned.
    /// </summary>
    internal static uint* CopyDwordRangeBackwardTagged(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count;
        int byteCount;
        uint* destination;

        count = (int)(_Last - _First);
        byteCount = count * 4;
        destination = (uint*)((byte*)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s(destination, (uint)byteCount, _First, (uint)byteCount);
        }
        return destination;
    }

    internal static void DestroyRouteRangeTagged(_MIB_IPFORWARDROW* _First, _MIB_IPFORWARDROW* _Last, std.route_buffer_allocator* _Al, std._Nonscalar_ptr_iterator_tag pointerCategory)
    {
    }

    /// <summary>
    /// Runs RecordDestructor but never frees memory, unlike ReleaseRecord with bit 0 set.
    /// </summary>
    internal static void DestroyRecord(std.record_allocator* allocator, std.destructible_record* _Ptr)
    {
        RecordDestructor(_Ptr);
    }

    internal static void DestroyRoute(std.route_buffer_allocator* allocator, _MIB_IPFORWARDROW* _Ptr)
    {
    }

    /// <summary>
    /// Copies record by record with CopyRecord, advancing both pointers by 28 bytes each pass.
    /// Returns the destination end, so 4 records return _Dest + 112 bytes.
    /// </summary>
    internal static std.string_record* CopyRecordRangeForwardTagged(std.string_record* _First, std.string_record* _Last, std.string_record* _Dest, std.forward_iterator_tag iteratorCategory, std._Nonscalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        if (_First != _Last)
        {
            do
            {
                CopyRecord(_Dest, _First);
                _Dest = (std.string_record*)((byte*)_Dest + 28);
                _First = (std.string_record*)((byte*)_First + 28);
            }
            while (_First != _Last);
        }
        return _Dest;
    }

    /// <summary>
    /// The tag is unread; returns the stored element pointer.
    /// </summary>
    internal static uint* DereferenceDwordUnchecked(uint** _It, std._Unchanged_checked_iterator_base_type_tag baseTypeTag)
    {
        return *_It;
    }

    /// <summary>
    /// Same count-driven fill as FillDwordRange, without an allocator argument.
    /// </summary>
    internal static void FillDwordRangeNoAlloc(uint* _First, uint _Count, uint* _Val)
    {
        uint* current;
        uint remaining;

        remaining = _Count;
        current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining -= 1u;
                current = current + 1;
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Returns the stored route-row pointer; the tag is unread.
    /// </summary>
    internal static _MIB_IPFORWARDROW* DereferenceRouteUnchecked(_MIB_IPFORWARDROW** _It, std._Unchanged_checked_iterator_base_type_tag baseTypeTag)
    {
        return *_It;
    }

    /// <summary>
    /// Same forward copy as CopyDwordRange; the allocator and tags are unread.
    /// </summary>
    internal static uint* CopyDwordRangeUndefTag(uint* _First, uint* _Last, uint* _Dest, std.dword_allocator* _Al, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        uint* result;
        uint count;
        int byteCount;

        count = (uint)(int)(_Last - _First);
        byteCount = (int)count * 4;
        result = (uint*)((byte*)_Dest + byteCount);
        if (count > 0u)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return result;
    }

    /// <summary>
    /// Same backward placement as CopyDwordsBackward; the tags are unread.
    /// </summary>
    internal static uint* CopyDwordRangeBackwardScalar(uint* _First, uint* _Last, uint* _Dest, std.random_access_iterator_tag iteratorCategory, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count;
        int byteCount;
        uint* destination;

        count = (int)(_Last - _First);
        byteCount = count * 4;
        destination = (uint*)((byte*)_Dest - byteCount);
        if (count > 0)
        {
            memmove_s(destination, (uint)byteCount, _First, (uint)byteCount);
        }
        return destination;
    }

    /// <summary>
    /// Runs RecordDestructor on one record without freeing it.
    /// </summary>
    internal static void DestroyRecordSingle(std.destructible_record* _Ptr)
    {
        RecordDestructor(_Ptr);
    }

    internal static void DestroyRouteSingle(_MIB_IPFORWARDROW* _Ptr)
    {
    }

    /// <summary>
    /// RecordDestructor always runs. Bit 0 of flags also frees the memory. The address passed in
    /// is returned unchanged, so once freed it must not be dereferenced.
    /// </summary>
    internal static void* ReleaseRecord(std.destructible_record* record, uint flags)
    {
        RecordDestructor(record);
        if ((flags & 1) != 0)
        {
            delete(record);
        }
        return record;
    }

    /// <summary>
    /// Returns the tag pointer unchanged.
    /// </summary>
    internal static std.random_access_iterator_tag* IdentityDwordIteratorTag(std.random_access_iterator_tag* tag, uint** iterator)
    {
        return tag;
    }

    /// <summary>
    /// Same count-driven fill as FillDwordRange; the tags are unread.
    /// </summary>
    internal static void FillDwordRangeTag(uint* _First, uint _Count, uint* _Val, std.random_access_iterator_tag iteratorCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        uint* current;
        uint remaining;

        remaining = _Count;
        current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining -= 1u;
                current = current + 1;
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Same forward copy as CopyDwordRange; returns _Dest + count.
    /// </summary>
    internal static uint* CopyDwordRangeFinal(uint* _First, uint* _Last, uint* _Dest, std.dword_allocator* _Al)
    {
        uint* result;
        uint count;
        int byteCount;

        count = (uint)(int)(_Last - _First);
        byteCount = (int)count * 4;
        result = (uint*)((byte*)_Dest + byteCount);
        if (count > 0u)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return result;
    }

    /// <summary>
    /// Decrements _Count and advances _First in place while writing *_Val, so 3 writes fill
    /// _First[0..2].
    /// </summary>
    internal static void FillDwordRangeCounted(uint* _First, uint _Count, uint* _Val, std._Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count = _Count - 1u;
                _First = _First + 1;
            }
            while (_Count > 0u);
        }
    }

    /// <summary>
    /// Same forward copy as CopyDwordRange; the allocator and tags are unread.
    /// </summary>
    internal static uint* CopyDwordRangeChecked(uint* _First, uint* _Last, uint* _Dest, std.dword_allocator* allocator, std._Scalar_ptr_iterator_tag pointerCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        uint* result;
        uint count;
        int byteCount;

        count = (uint)(int)(_Last - _First);
        byteCount = (int)count * 4;
        result = (uint*)((byte*)_Dest + byteCount);
        if (count > 0u)
        {
            memmove_s(_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return result;
    }

    /// <summary>
    /// Natural logarithm through Math.Log: 0 gives negative infinity and negative input gives NaN.
    /// </summary>
    internal static double log(double _X)
    {
        return Math.Log(_X);
    }

    /// <summary>
    /// Same as log, at double precision.
    /// </summary>
    internal static double logl(double _X)
    {
        return Math.Log(_X);
    }

    /// <summary>
    /// Forwards to IsEqualGUID and passes back its 1 or 0.
    /// </summary>
    internal static int GuidEquals(_GUID* guidOne, _GUID* guidOther)
    {
        return IsEqualGUID(guidOne, guidOther);
    }

    /// <summary>
    /// Compares all 16 bytes one at a time and returns 0 at the first mismatch, 1 only when every
    /// byte matches. Reading the bytes as signed does not change equality.
    /// </summary>
    internal static int IsEqualGUID(_GUID* rguid1, _GUID* rguid2)
    {
        sbyte* first;
        sbyte* second;

        first = (sbyte*)rguid1;
        second = (sbyte*)rguid2;
        for (int index = 0; index < 16; index++)
        {
            if (first[index] != second[index])
            {
                return 0;
            }
        }
        return 1;
    }

    internal static double abs(double _X)
    {
        return Math.Abs(_X);
    }

    /// <summary>
    /// Returns 0 when cchDest is between 1 and cchMax, otherwise -2147024809. pszDest is not read.
    /// </summary>
    internal static int ValidateBufferArgs(char* pszDest, uint cchDest, uint cchMax)
    {
        int result;

        result = 0;
        if (cchDest == 0u || cchDest > cchMax)
        {
            result = -2147024809;
        }
        return result;
    }

    /// <summary>
    /// Formats into pszDest and reports the resulting length through pcchNewDestLength when that
    /// pointer is non-null. Returns 0 on a fit and -2147024774 when output was cut short.
    /// </summary>
    internal static int FormatBufferSafe(char* pszDest, uint cchDest, uint* pcchNewDestLength, char* pszFormat, sbyte* argList)
    {
        int result;
        uint maxLength;
        int written;
        uint length;

        result = 0;
        // One slot is held back for the terminator. cchDest must be at least 1, since 0 would wrap
        // maxLength to 4294967295.
        maxLength = cchDest - 1u;
        written = _vsnwprintf(pszDest, maxLength, pszFormat, argList);
        if (written >= 0 && (uint)written <= maxLength)
        {
            // When the output exactly fills maxLength, the terminator is written here at the
            // reserved slot. Example: cchDest 8 and a 7-character result end with '\0' at index 7.
            if (written == (int)maxLength)
            {
                pszDest[maxLength] = '\0';
                length = maxLength;
            }
            else
            {
                length = (uint)written;
            }
        }
        else
        {
            // A negative or oversized count means the text did not fit. The buffer is cut at its
            // last slot and the full maxLength is reported.
            pszDest[maxLength] = '\0';
            length = maxLength;
            result = -2147024774;
        }
        if (pcchNewDestLength != null)
        {
            *pcchNewDestLength = length;
        }
        return result;
    }

    /// <summary>
    /// Appends pszSrc to the existing text in pszDest without writing past cchDest characters.
    /// Returns 0, -2147024809 for a bad size or unterminated destination, or -2147024774 when the
    /// appended text was cut short.
    /// </summary>
    internal static int StringCchCatW(char* pszDest, uint cchDest, char* pszSrc)
    {
        int result;
        uint length;
        uint remaining;
        char* scan;

        result = 0;
        length = 0u;
        if (cchDest == 0u || cchDest > 2147483647u)
        {
            result = -2147024809;
        }

        if (result >= 0)
        {
            remaining = cchDest;
            scan = pszDest;
            // Finds the current terminator within cchDest characters. If none is found, the
            // destination is rejected.
            while (remaining != 0u && *scan != '\0')
            {
                scan = scan + 1;
                remaining = remaining - 1u;
            }
            if (remaining == 0u)
            {
                result = -2147024809;
            }
            else
            {
                // length is the number of characters already in pszDest. Example: "abc" in a
                // 10-slot buffer leaves remaining at 7, so length is 3.
                length = cchDest - remaining;
            }
        }

        if (result >= 0)
        {
            uint available;
            uint limit;
            char* destination;
            char* source;

            available = cchDest - length;
            destination = pszDest + length;
            source = pszSrc;
            // available - cchDest wraps to minus length, so limit always works out to 2147483647.
            // In practice only available and the source terminator stop the loop.
            limit = length + (available - cchDest) + 2147483647u;
            while (available != 0u && limit != 0u && *source != '\0')
            {
                *destination = *source;
                destination = destination + 1;
                source = source + 1;
                available = available - 1u;
                limit = limit - 1u;
            }
            // Filling every slot means no room remained for the terminator. The last copied
            // character is replaced by '\0'. Example: "abc" plus "hello world" in 10 slots yields
            // "abchello " with the truncation code.
            if (available == 0u)
            {
                destination = destination - 1;
                result = -2147024774;
            }
            *destination = '\0';
        }
        return result;
    }

    /// <summary>
    /// Checks cchDest against cchMax, then measures the existing text in pszDest with
    /// GetStringLength. On a bad size it writes 0 to *pcchDestLength directly, without a null
    /// check.
    /// </summary>
    internal static int CopyStringChecked(char* pszDest, uint cchDest, uint* pcchDestLength, uint cchMax)
    {
        int validation;
        int result;

        validation = 0;
        if (cchDest == 0u || cchDest > cchMax)
        {
            validation = -2147024809;
        }
        result = validation;
        if (validation >= 0)
        {
            result = GetStringLength(pszDest, cchDest, pcchDestLength);
        }
        else
        {
            *pcchDestLength = 0u;
        }
        return result;
    }

    /// <summary>
    /// Counts characters up to the terminator, looking at no more than cchMax. Example: "abc" with
    /// cchMax 10 leaves cchMax at 7 and reports 3. If no terminator appears, it returns -2147024809
    /// and reports length 0.
    /// </summary>
    internal static int GetStringLength(char* psz, uint cchMax, uint* pcchLength)
    {
        int result;
        uint maxLength;

        result = 0;
        maxLength = cchMax;
        while (cchMax != 0u && *psz != '\0')
        {
            psz = psz + 1;
            cchMax = cchMax - 1u;
        }
        if (cchMax == 0u)
        {
            result = -2147024809;
        }
        if (pcchLength != null)
        {
            *pcchLength = result >= 0 ? maxLength - cchMax : 0u;
        }
        return result;
    }

    /// <summary>
    /// Copies at most cchToCopy characters, stopping early at the source terminator, and always
    /// terminates the destination. It relies on cchDest being at least 1 so a slot exists for '\0'.
    /// </summary>
    internal static int CopyStringLimited(char* pszDest, uint cchDest, uint* pcchNewDestLength, char* pszSrc, uint cchToCopy)
    {
        int result;
        uint copied;

        result = 0;
        copied = 0u;
        while (cchDest != 0u && cchToCopy != 0u && *pszSrc != '\0')
        {
            *pszDest = *pszSrc;
            pszDest = pszDest + 1;
            pszSrc = pszSrc + 1;
            cchDest = cchDest - 1u;
            cchToCopy = cchToCopy - 1u;
            copied = copied + 1u;
        }
        // The destination filled before the copy ended. The last copied character is overwritten
        // by the terminator and the reported count drops by one, so 4 slots and "hello" yield
        // "hel" and 3.
        if (cchDest == 0u)
        {
            pszDest = pszDest - 1;
            copied = copied - 1u;
            result = -2147024774;
        }
        *pszDest = '\0';
        if (pcchNewDestLength != null)
        {
            *pcchNewDestLength = copied;
        }
        return result;
    }

    /// <summary>
    /// Copies pszSrc into pszDest within cchDest characters, which must lie between 1 and
    /// 2147483647. Returns 0, -2147024809 for a bad size, or -2147024774 when truncated.
    /// </summary>
    internal static int StringCchCopyW(char* pszDest, uint cchDest, char* pszSrc)
    {
        int result;

        result = 0;
        if (cchDest == 0u || cchDest > 2147483647u)
        {
            result = -2147024809;
        }

        if (result >= 0)
        {
            uint remaining;
            uint limit;
            char* destination;
            char* source;

            remaining = cchDest;
            destination = pszDest;
            source = pszSrc;
            // For cchDest below 2147483647, limit + remaining stays positive while remaining is
            // non-zero. Only remaining and the source terminator then end the loop.
            limit = 2147483646u - cchDest;
            while (remaining != 0u && limit + remaining != 0u && *source != '\0')
            {
                *destination = *source;
                destination = destination + 1;
                source = source + 1;
                remaining = remaining - 1u;
            }
            // The buffer filled, so the last copied character becomes the terminator. Example: 4
            // slots and "hello" produce "hel".
            if (remaining == 0u)
            {
                destination = destination - 1;
                result = -2147024774;
            }
            *destination = '\0';
        }
        return result;
    }

    /// <summary>
    /// Rebuilds the ListView from a block of 256-byte zero-terminated byte strings. Each row pairs
    /// a fixed label with one field. BeginUpdate and EndUpdate bracket the changes so the control
    /// repaints once.
    /// </summary>
    internal static void FillVideoLV(ListView lstView, _videoInfo* pVideoInfo)
    {
        lstView.BeginUpdate();
        lstView.Items.Clear();
        ListViewItem.ListViewSubItemCollection subItems = lstView.Items.Add("Monitor Name").SubItems;
        // new string(sbyte*) reads bytes up to the first zero and decodes them with the system's
        // default ANSI code page. The first field starts one byte into the block.
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u)));

        subItems = lstView.Items.Add("Manufacture Monitor's").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 256u)));

        subItems = lstView.Items.Add("Adapter Name").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 512u)));

        subItems = lstView.Items.Add("Adapter's Manufacture").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 768u)));

        subItems = lstView.Items.Add("Device Driver Version").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 1024u)));

        subItems = lstView.Items.Add("Device technology").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 1280u)));

        subItems = lstView.Items.Add("Physical Horizontal Size").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 1536u)));

        subItems = lstView.Items.Add("Physical Vertical Size").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 1792u)));

        subItems = lstView.Items.Add("Width").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 2048u)));

        subItems = lstView.Items.Add("Height").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 2304u)));

        subItems = lstView.Items.Add("Bits on color pixel").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 2560u)));

        subItems = lstView.Items.Add("Color planes").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 1u + 2816u)));
        // The byte at 3073 gates four extra rows. Fields from here on start at 3074 + 256k, one
        // byte later than the 1 + 256k pattern above.
        if (*(byte*)((uint)pVideoInfo + 3073u) != 0)
        {
            subItems = lstView.Items.Add("Number of device-specific brushes").SubItems;
            subItems.Add(new string((sbyte*)((uint)pVideoInfo + 3074u)));

            subItems = lstView.Items.Add("Number of device-specific pens").SubItems;
            subItems.Add(new string((sbyte*)((uint)pVideoInfo + 3330u)));

            subItems = lstView.Items.Add("Number of device-specific fonts").SubItems;
            subItems.Add(new string((sbyte*)((uint)pVideoInfo + 3586u)));

            subItems = lstView.Items.Add("Number of entries in the device''s color table").SubItems;
            subItems.Add(new string((sbyte*)((uint)pVideoInfo + 3842u)));
        }

        // These two resolution rows are added whether or not the flag byte was set.
        subItems = lstView.Items.Add("Horizontal Resolution").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 4098u)));

        subItems = lstView.Items.Add("Vertical Resolution").SubItems;
        subItems.Add(new string((sbyte*)((uint)pVideoInfo + 4354u)));

        lstView.EndUpdate();
    }

    internal static void RegisterExitHandler()
    {
        // Registers SaveCompareSettings through _atexit_m so it runs at shutdown.
        _atexit_m(&SaveCompareSettings);
    }

    /// <summary>
    /// Progress reports for this callback are discarded.
    /// </summary>
    internal static void cdProg(int xCur, int yAll)
    {
    }

    /// <summary>
    /// Completion is signalled only through uiBurnStatus and bWriteFinished; no message is posted.
    /// </summary>
    internal static void cdBurnCompl(uint status)
    {
        uiBurnStatus = status;
        bWriteFinished = true;
    }

    /// <summary>
    /// Status is stored before posting. PostMessageW returns before the handler for hwCd0 runs, so
    /// the value is already set when that handler reads it.
    /// </summary>
    internal static void cdEraseCompl0(uint status)
    {
        uiCdStatus0 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Same as cdEraseCompl0 but stores into uiCdStatus1. The message still goes to hwCd0.
    /// </summary>
    internal static void cdEraseCompl1(uint status)
    {
        uiCdStatus1 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores into uiCdStatus2 and posts message 1050 to hwCd0.
    /// </summary>
    internal static void cdEraseCompl2(uint status)
    {
        uiCdStatus2 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores into uiCdStatus3 and posts message 1050 to hwCd0.
    /// </summary>
    internal static void cdEraseCompl3(uint status)
    {
        uiCdStatus3 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores into uiCdStatus4 and posts message 1050 to hwCd0.
    /// </summary>
    internal static void cdEraseCompl4(uint status)
    {
        uiCdStatus4 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores the status before posting, so the handler for hwCd0 sees it when message 1050 is
    /// processed.
    /// </summary>
    internal static void cdBurnCompl0(uint status)
    {
        uiCdStatus0 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores into uiCdStatus1, then posts message 1050 to hwCd0.
    /// </summary>
    internal static void cdBurnCompl1(uint status)
    {
        uiCdStatus1 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores into uiCdStatus2, then posts message 1050 to hwCd0.
    /// </summary>
    internal static void cdBurnCompl2(uint status)
    {
        uiCdStatus2 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores into uiCdStatus3, then posts message 1050 to hwCd0.
    /// </summary>
    internal static void cdBurnCompl3(uint status)
    {
        uiCdStatus3 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Stores into uiCdStatus4, then posts message 1050 to hwCd0.
    /// </summary>
    internal static void cdBurnCompl4(uint status)
    {
        uiCdStatus4 = status;
        Module1.PostMessageW(hwCd0, 1050u, 0u, 0);
    }

    /// <summary>
    /// Any exception from posting is caught and dropped, so a failed post never reaches the caller.
    /// </summary>
    internal static void cdProg0(int xCur, int yAll)
    {
        try
        {
            // The percentage is rounded by adding 0.5 before truncation, then shifted into the
            // high 16 bits of wParam. Example: 3 of 8 gives 37.5 + 0.5 = 38, sent as 38 << 16 =
            // 2490368.
            Module1.PostMessageW(hwCd0, 1049u, (uint)((double)(float)xCur / (double)(float)yAll * 100.0 + 0.5) << 16, 0);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// Same packing as cdProg0, sent to hwCd1 with no exception handling.
    /// </summary>
    internal static void cdProg1(int xCur, int yAll)
    {
        Module1.PostMessageW(hwCd1, 1049u, (uint)((double)(float)xCur / (double)(float)yAll * 100.0 + 0.5) << 16, 0);
    }

    /// <summary>
    /// Same percentage packing, sent to hwCd2.
    /// </summary>
    internal static void cdProg2(int xCur, int yAll)
    {
        Module1.PostMessageW(hwCd2, 1049u, (uint)((double)(float)xCur / (double)(float)yAll * 100.0 + 0.5) << 16, 0);
    }

    /// <summary>
    /// Same percentage packing, sent to hwCd3.
    /// </summary>
    internal static void cdProg3(int xCur, int yAll)
    {
        Module1.PostMessageW(hwCd3, 1049u, (uint)((double)(float)xCur / (double)(float)yAll * 100.0 + 0.5) << 16, 0);
    }

    /// <summary>
    /// Same percentage packing, sent to hwCd4.
    /// </summary>
    internal static void cdProg4(int xCur, int yAll)
    {
        Module1.PostMessageW(hwCd4, 1049u, (uint)((double)(float)xCur / (double)(float)yAll * 100.0 + 0.5) << 16, 0);
    }

}
