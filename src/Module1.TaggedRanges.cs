/*
 * Supplies per-element-type helpers that copy, fill, shift and tear down contiguous arrays of
 * element pointers, ints and 28-byte std.NarrowString values. Pointer and int elements are handled
 * as 4-byte slots. Forward and backward copies move a whole range in a single memmove_s call, and
 * fills write one slot per step. The PtrCategory, IterCategory and MoveCategory helpers only hand
 * back a tag whose type matches a parameter of a copy, fill, move or destroy overload, so the
 * tag's type, not its value, picks the routine. NarrowString elements are instead handled one at a
 * time through AssignString, swap, DestroyString and ConstructString.
 */
using System;

internal partial class Module1
{
    /// <summary>
    /// Returns a default scalar-pointer tag and ignores both arguments. Its type matches the
    /// category parameter of UninitFillN and DestroyRange, so a caller can get the tag to pass to
    /// those overloads for CTargetFile pointer arrays.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CTargetFile*** first, CTargetFile*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Writes the pointer held in *_Val into _Count consecutive slots starting at _First;
    /// allocator, category and rangeChecked are never read. With _Count 3 and _First at 0x1000, the
    /// slots at 0x1000, 0x1004 and 0x1008 each receive the same pointer. The caller must provide at
    /// least _Count slots of storage from _First.
    /// </summary>
    internal static unsafe void UninitFillN(CTargetFile** _First, uint _Count, CTargetFile** _Val, std.TargetFilePtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
    {
        uint remaining = _Count;
        CTargetFile** current = _First;
        // This guard is what makes a zero count safe. The do-while body runs before its test, so a
        // count of 0 would otherwise write one slot and then decrement remaining to 0xFFFFFFFF.
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                // The pointer is stepped through an integer, so 4 is a byte count: one pointer
                // slot per element.
                current = (CTargetFile**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Same default-tag selector as the CTargetFile version, for CProjectFile pointer arrays;
    /// neither argument is read.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CProjectFile*** first, CProjectFile*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// The same slot-by-slot fill as the CTargetFile overload. It writes _Count copies of *_Val 4
    /// bytes apart and writes nothing for a zero count.
    /// </summary>
    internal static unsafe void UninitFillN(CProjectFile** _First, uint _Count, CProjectFile** _Val, std.ProjectFilePtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
    {
        uint remaining = _Count;
        CProjectFile** current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (CProjectFile**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Tag selector for CSubProject pointer ranges; it returns a default value and leaves the
    /// arguments unused.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CSubProject*** first, CSubProject*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Fills _Count CSubProject pointer slots from _First with *_Val. *_Val is read again on every
    /// pass, so each slot gets whatever that location holds at that step.
    /// </summary>
    internal static unsafe void UninitFillN(CSubProject** _First, uint _Count, CSubProject** _Val, std.SubProjectPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
    {
        uint remaining = _Count;
        CSubProject** current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (CSubProject**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Tag selector for CAccessPath pointer ranges, matching the category parameter of the
    /// CAccessPath UninitFillN and DestroyRange.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CAccessPath*** first, CAccessPath*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Fills _Count CAccessPath pointer slots with *_Val, one 4-byte step per element, and does
    /// nothing when _Count is 0.
    /// </summary>
    internal static unsafe void UninitFillN(CAccessPath** _First, uint _Count, CAccessPath** _Val, std.AccessPathPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
    {
        uint remaining = _Count;
        CAccessPath** current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (CAccessPath**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Tag selector for CProjectGroup pointer ranges; it returns a default tag.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CProjectGroup*** first, CProjectGroup*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Fills _Count CProjectGroup pointer slots with *_Val. The allocator and both tag parameters
    /// are not read.
    /// </summary>
    internal static unsafe void UninitFillN(CProjectGroup** _First, uint _Count, CProjectGroup** _Val, std.ProjectGroupPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
    {
        uint remaining = _Count;
        CProjectGroup** current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (CProjectGroup**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Copies the pointer slots of [_First, _Last) to _Dest in one memmove_s call and returns the
    /// address just past the last slot written. For example, _First 0x1000 and _Last 0x100C give 12
    /// bytes and a count of 3; with _Dest 0x2000 the result is 0x200C. _First must not lie past
    /// _Last, and _Dest needs room for size bytes, because that same size is passed as the
    /// destination capacity.
    /// </summary>
    internal static unsafe CMCPType.SSaveEntry** UninitCopy(CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, CMCPType.SSaveEntry** _Dest, std.SaveEntryPtrAllocator* _Al)
    {
        // Shifting the byte distance right by 2 divides it by the 4-byte slot size.
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        // The result is computed before any copy, so an empty range still returns _Dest unchanged.
        nint result = size + (nint)_Dest;
        // An empty range skips the call and leaves the destination untouched.
        if (count > 0u)
        {
            // memmove_s allows source and destination to overlap, so the destination ends up
            // holding the original source bytes even when both lie in one array.
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CMCPType.SSaveEntry**)result;
    }

    /// <summary>
    /// Reads the iterator stored at _It, which is the slot address itself; the slot's contents are
    /// not touched.
    /// </summary>
    internal static unsafe CMCPType.SSaveEntry** ValueOf(CMCPType.SSaveEntry*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Overwrites every slot in [_First, _Last) with *_Val, advancing 4 bytes each pass. The loop
    /// ends only when _First equals _Last, so the byte distance must be a whole number of 4-byte
    /// steps. Equal bounds write nothing.
    /// </summary>
    internal static unsafe void Fill(CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, CMCPType.SSaveEntry** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CMCPType.SSaveEntry**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns the caller-supplied tag pointer unchanged and never reads the range arguments, so
    /// only the type of the result matters.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CMCPType.SSaveEntry*** first, CMCPType.SSaveEntry*** last)
    {
        return tag;
    }

    /// <summary>
    /// Returns a default undefined-move tag. Its type matches the moveCategory parameter of
    /// CopyBackward, which block-copies rather than swapping.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CMCPType.SSaveEntry*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Copies [_First, _Last) so that the copy ends at _Dest, and returns the start of the copied
    /// block. For example, a 3-slot range (12 bytes) with _Dest 0x2010 gives a result of 0x2004 and
    /// fills 0x2004 up to 0x2010. Because memmove_s handles overlap, this works for shifting
    /// elements toward higher addresses inside one array, where copying slots front to back would
    /// overwrite sources before they are read.
    /// </summary>
    internal static unsafe CMCPType.SSaveEntry** CopyBackward(CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, CMCPType.SSaveEntry** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        // The start is computed before the copy and returned even for an empty range, in which
        // case it equals _Dest.
        CMCPType.SSaveEntry** result = (CMCPType.SSaveEntry**)((nint)_Dest - size);
        if (count > 0)
        {
            // The copy targets the computed start, not _Dest, because _Dest marks the end of the
            // target block.
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// Tag selector for SSaveEntry pointer ranges, matching the category parameter of UninitFillN
    /// and DestroyRange.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CMCPType.SSaveEntry*** first, CMCPType.SSaveEntry*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Fills _Count SSaveEntry pointer slots from _First with *_Val; a zero count writes nothing.
    /// </summary>
    internal static unsafe void UninitFillN(CMCPType.SSaveEntry** _First, uint _Count, CMCPType.SSaveEntry** _Val, std.SaveEntryPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
    {
        uint remaining = _Count;
        CMCPType.SSaveEntry** current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (CMCPType.SSaveEntry**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// The same single-block forward copy as the SSaveEntry UninitCopy, for NameLookup pointer
    /// slots. It returns _Dest advanced by the copied byte size, or _Dest itself for an empty
    /// range.
    /// </summary>
    internal static unsafe CMCPType.NameLookup** UninitCopy(CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, CMCPType.NameLookup** _Dest, std.NameLookupPtrAllocator* _Al)
    {
        // The slot count is the byte distance shifted right by 2, which requires a range that is
        // properly ordered.
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CMCPType.NameLookup**)result;
    }

    /// <summary>
    /// Returns the iterator value held at _It, which is a NameLookup slot address.
    /// </summary>
    internal static unsafe CMCPType.NameLookup** ValueOf(CMCPType.NameLookup*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Writes *_Val into each NameLookup slot of [_First, _Last). Equal bounds do nothing, and
    /// _Last must lie a whole number of 4-byte steps after _First.
    /// </summary>
    internal static unsafe void Fill(CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, CMCPType.NameLookup** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CMCPType.NameLookup**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Hands back the supplied tag pointer; the first and last arguments are ignored.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CMCPType.NameLookup*** first, CMCPType.NameLookup*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for NameLookup pointers, which routes to the block-copying CopyBackward.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CMCPType.NameLookup*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Copies [_First, _Last) so it ends at _Dest and returns the block's new start. With 2 slots
    /// (8 bytes) and _Dest 0x3008, the block lands at 0x3000.
    /// </summary>
    internal static unsafe CMCPType.NameLookup** CopyBackward(CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, CMCPType.NameLookup** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CMCPType.NameLookup** result = (CMCPType.NameLookup**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// Tag selector for NameLookup pointer ranges.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CMCPType.NameLookup*** first, CMCPType.NameLookup*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// Fills _Count NameLookup pointer slots with *_Val, one 4-byte step per element.
    /// </summary>
    internal static unsafe void UninitFillN(CMCPType.NameLookup** _First, uint _Count, CMCPType.NameLookup** _Val, std.NameLookupPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
    {
        uint remaining = _Count;
        CMCPType.NameLookup** current = _First;
        if (0u < _Count)
        {
            do
            {
                *current = *_Val;
                remaining = remaining - 1u;
                current = (CMCPType.NameLookup**)((nint)current + 4);
            }
            while (remaining > 0u);
        }
    }

    /// <summary>
    /// Forward block copy for MCPFileInfo pointer slots. It returns _Dest plus the copied byte
    /// size, or _Dest itself for an empty range.
    /// </summary>
    internal static unsafe CMCPType.MCPFileInfo** UninitCopy(CMCPType.MCPFileInfo** _First, CMCPType.MCPFileInfo** _Last, CMCPType.MCPFileInfo** _Dest, std.FileInfoPtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CMCPType.MCPFileInfo**)result;
    }

    /// <summary>
    /// Returns the MCPFileInfo slot address stored at _It.
    /// </summary>
    internal static unsafe CMCPType.MCPFileInfo** ValueOf(CMCPType.MCPFileInfo*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to every MCPFileInfo slot in [_First, _Last), stepping 4 bytes until the
    /// bounds meet.
    /// </summary>
    internal static unsafe void Fill(CMCPType.MCPFileInfo** _First, CMCPType.MCPFileInfo** _Last, CMCPType.MCPFileInfo** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CMCPType.MCPFileInfo**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns tag unchanged; the range arguments are unused.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CMCPType.MCPFileInfo*** first, CMCPType.MCPFileInfo*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for MCPFileInfo pointers, matching CopyBackward's moveCategory parameter.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CMCPType.MCPFileInfo*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy that ends at _Dest. The returned pointer is _Dest minus the range's byte
    /// length; for 4 slots (16 bytes) and _Dest 0x4010 that is 0x4000.
    /// </summary>
    internal static unsafe CMCPType.MCPFileInfo** CopyBackward(CMCPType.MCPFileInfo** _First, CMCPType.MCPFileInfo** _Last, CMCPType.MCPFileInfo** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CMCPType.MCPFileInfo** result = (CMCPType.MCPFileInfo**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// Forward block copy of ints, using the same arithmetic as the pointer versions because each
    /// int is also taken as 4 bytes. For example, 5 ints give 20 bytes and a return of _Dest + 20.
    /// </summary>
    internal static unsafe int* UninitCopy(int* _First, int* _Last, int* _Dest, std.IntAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (int*)result;
    }

    /// <summary>
    /// Sets each int in [_First, _Last) to *_Val; an empty range writes nothing.
    /// </summary>
    internal static unsafe void Fill(int* _First, int* _Last, int* _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (int*)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Undefined-move tag for int arrays, matching the moveCategory parameter of the int
    /// CopyBackward.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(int** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Moves the ints of [_First, _Last) so they end at _Dest and returns the new start. memmove_s
    /// makes an overlapping shift toward higher addresses keep the original values.
    /// </summary>
    internal static unsafe int* CopyBackward(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        int* result = (int*)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// Forward block copy for MWMapEntry pointer slots, returning the end of the written block.
    /// </summary>
    internal static unsafe CMCPType.MWMapEntry** UninitCopy(CMCPType.MWMapEntry** _First, CMCPType.MWMapEntry** _Last, CMCPType.MWMapEntry** _Dest, std.MapEntryPtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CMCPType.MWMapEntry**)result;
    }

    /// <summary>
    /// Returns the MWMapEntry slot address stored at _It.
    /// </summary>
    internal static unsafe CMCPType.MWMapEntry** ValueOf(CMCPType.MWMapEntry*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each MWMapEntry slot of [_First, _Last); equal bounds leave the array as it
    /// is.
    /// </summary>
    internal static unsafe void Fill(CMCPType.MWMapEntry** _First, CMCPType.MWMapEntry** _Last, CMCPType.MWMapEntry** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CMCPType.MWMapEntry**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns the supplied tag pointer as is.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CMCPType.MWMapEntry*** first, CMCPType.MWMapEntry*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for MWMapEntry pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CMCPType.MWMapEntry*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Copies the MWMapEntry slots so they end at _Dest and returns _Dest minus the range's byte
    /// length.
    /// </summary>
    internal static unsafe CMCPType.MWMapEntry** CopyBackward(CMCPType.MWMapEntry** _First, CMCPType.MWMapEntry** _Last, CMCPType.MWMapEntry** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CMCPType.MWMapEntry** result = (CMCPType.MWMapEntry**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// Forward block copy for CTargetInfo pointer slots. It returns _Dest plus 4 bytes per slot
    /// copied.
    /// </summary>
    internal static unsafe CTargetInfo** UninitCopy(CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Dest, std.TargetInfoPtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CTargetInfo**)result;
    }

    /// <summary>
    /// Returns the CTargetInfo slot address stored at _It.
    /// </summary>
    internal static unsafe CTargetInfo** ValueOf(CTargetInfo*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each CTargetInfo slot in [_First, _Last), 4 bytes at a time.
    /// </summary>
    internal static unsafe void Fill(CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CTargetInfo**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns tag unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CTargetInfo*** first, CTargetInfo*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for CTargetInfo pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CTargetInfo*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy of CTargetInfo slots ending at _Dest, returning where the block now
    /// starts.
    /// </summary>
    internal static unsafe CTargetInfo** CopyBackward(CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CTargetInfo** result = (CTargetInfo**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// Returns the NarrowString element address held at _It.
    /// </summary>
    internal static unsafe std.NarrowString* ValueOf(std.NarrowString** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Fills [_First, _Last) one element at a time through AssignString, stepping 28 bytes. The byte
    /// distance must be a multiple of 28, since the loop stops only on equality.
    /// </summary>
    internal static unsafe void Fill(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowString* _Val)
    {
        if (_First != _Last)
        {
            do
            {
                // Each element is assigned through AssignString rather than written as raw bytes,
                // unlike the pointer fills.
                AssignString(_First, _Val);
                // 28 is the byte size of one std.NarrowString element in this array.
                _First = (std.NarrowString*)((nint)_First + 28);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns the caller's tag pointer unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, std.NarrowString** first, std.NarrowString** last)
    {
        return tag;
    }

    /// <summary>
    /// Returns a swap-move tag that matches the _Move_cat parameter of MoveBackward, so
    /// NarrowString ranges are shifted by swapping instead of by a block copy.
    /// </summary>
    internal static unsafe std._Swap_move_tag MoveCategory(std.NarrowString** dest)
    {
        return default(std._Swap_move_tag);
    }

    /// <summary>
    /// Moves [_First, _Last) so it ends at _Dest by swapping elements from the back forward, and
    /// returns the block's new start. Example: _First 0, _Last 56 (two elements) and _Dest 140 give
    /// a result of 84 and an offset of 84. The first pass swaps 28 with 112, the second swaps 0
    /// with 84, and the loop stops at _First. Afterwards the source positions hold what the
    /// destination held before.
    /// </summary>
    internal static unsafe std.NarrowString* MoveBackward(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowString* _Dest, std.random_access_iterator_tag destCategory, std._Swap_move_tag _Move_cat, std._Range_checked_iterator_tag rangeChecked)
    {
        // The distance is rounded down to whole 28-byte elements before it is subtracted from
        // _Dest.
        std.NarrowString* result = (std.NarrowString*)((nint)_Dest - ((nint)_Last - (nint)_First) / 28 * 28);
        std.NarrowString* current = _Last;
        if (_First != _Last)
        {
            // One fixed byte offset maps every source element to its target, because the whole
            // block shifts by the same amount.
            int offset = (int)((nint)_Dest - (nint)_Last);
            do
            {
                // The pointer steps back before each swap, so the last element is handled first.
                // Going back to front lets a shift toward higher addresses within one array work
                // without overwriting elements not yet moved.
                current = (std.NarrowString*)((nint)current - 28);
                swap((std.NarrowString*)(offset + (nint)current), current);
            }
            while (current != _First);
        }

        return result;
    }

    /// <summary>
    /// Pointer slots need no teardown, so this does nothing, and the objects they point to are left
    /// alone.
    /// </summary>
    internal static unsafe void DestroyRange(CSourceTree** _First, CSourceTree** _Last, std.SourceTreePtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Forward block copy for CSourceTree pointer slots, returning the address just past the copied
    /// block.
    /// </summary>
    internal static unsafe CSourceTree** UninitCopy(CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Dest, std.SourceTreePtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CSourceTree**)result;
    }

    /// <summary>
    /// Returns the CSourceTree slot address stored at _It.
    /// </summary>
    internal static unsafe CSourceTree** ValueOf(CSourceTree*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each CSourceTree slot in [_First, _Last).
    /// </summary>
    internal static unsafe void Fill(CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CSourceTree**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns the supplied tag pointer.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CSourceTree*** first, CSourceTree*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for CSourceTree pointers, selecting the block-copying CopyBackward.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CSourceTree*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy of CSourceTree slots so they end at _Dest; an empty range returns _Dest.
    /// </summary>
    internal static unsafe CSourceTree** CopyBackward(CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CSourceTree** result = (CSourceTree**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// No-op teardown for CTargetFile pointer slots; the pointed-to objects are not touched.
    /// </summary>
    internal static unsafe void DestroyRange(CTargetFile** _First, CTargetFile** _Last, std.TargetFilePtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Forward block copy for CTargetFile pointer slots, returning _Dest plus the copied byte size.
    /// </summary>
    internal static unsafe CTargetFile** UninitCopy(CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Dest, std.TargetFilePtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CTargetFile**)result;
    }

    /// <summary>
    /// Returns the CTargetFile slot address stored at _It.
    /// </summary>
    internal static unsafe CTargetFile** ValueOf(CTargetFile*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each CTargetFile slot in [_First, _Last).
    /// </summary>
    internal static unsafe void Fill(CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CTargetFile**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns tag unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CTargetFile*** first, CTargetFile*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for CTargetFile pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CTargetFile*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy of CTargetFile slots ending at _Dest, returning the new start.
    /// </summary>
    internal static unsafe CTargetFile** CopyBackward(CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CTargetFile** result = (CTargetFile**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// No-op teardown for CProjectFile pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CProjectFile** _First, CProjectFile** _Last, std.ProjectFilePtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Forward block copy for CProjectFile pointer slots, returning the end of the written block.
    /// </summary>
    internal static unsafe CProjectFile** UninitCopy(CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Dest, std.ProjectFilePtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CProjectFile**)result;
    }

    /// <summary>
    /// Returns the CProjectFile slot address stored at _It.
    /// </summary>
    internal static unsafe CProjectFile** ValueOf(CProjectFile*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each CProjectFile slot in [_First, _Last).
    /// </summary>
    internal static unsafe void Fill(CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CProjectFile**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns tag unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CProjectFile*** first, CProjectFile*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for CProjectFile pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CProjectFile*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy of CProjectFile slots ending at _Dest.
    /// </summary>
    internal static unsafe CProjectFile** CopyBackward(CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CProjectFile** result = (CProjectFile**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// Tag selector for CSubTarget pointer ranges; its type matches the category parameter of the
    /// CSubTarget DestroyRange.
    /// </summary>
    internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CSubTarget*** first, CSubTarget*** dest)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    /// <summary>
    /// No-op teardown for CSubTarget pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CSubTarget** _First, CSubTarget** _Last, std.SubTargetPtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// No-op teardown for CSubProject pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CSubProject** _First, CSubProject** _Last, std.SubProjectPtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Forward block copy for CSubProject pointer slots, returning the end of the written block.
    /// </summary>
    internal static unsafe CSubProject** UninitCopy(CSubProject** _First, CSubProject** _Last, CSubProject** _Dest, std.SubProjectPtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CSubProject**)result;
    }

    /// <summary>
    /// Returns the CSubProject slot address stored at _It.
    /// </summary>
    internal static unsafe CSubProject** ValueOf(CSubProject*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each CSubProject slot in [_First, _Last).
    /// </summary>
    internal static unsafe void Fill(CSubProject** _First, CSubProject** _Last, CSubProject** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CSubProject**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns tag unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CSubProject*** first, CSubProject*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for CSubProject pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CSubProject*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy of CSubProject slots ending at _Dest.
    /// </summary>
    internal static unsafe CSubProject** CopyBackward(CSubProject** _First, CSubProject** _Last, CSubProject** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CSubProject** result = (CSubProject**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// No-op teardown for CAccessPath pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CAccessPath** _First, CAccessPath** _Last, std.AccessPathPtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Forward block copy for CAccessPath pointer slots, returning the end of the written block.
    /// </summary>
    internal static unsafe CAccessPath** UninitCopy(CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Dest, std.AccessPathPtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CAccessPath**)result;
    }

    /// <summary>
    /// Returns the CAccessPath slot address stored at _It.
    /// </summary>
    internal static unsafe CAccessPath** ValueOf(CAccessPath*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each CAccessPath slot in [_First, _Last).
    /// </summary>
    internal static unsafe void Fill(CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CAccessPath**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns tag unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CAccessPath*** first, CAccessPath*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for CAccessPath pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CAccessPath*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy of CAccessPath slots ending at _Dest.
    /// </summary>
    internal static unsafe CAccessPath** CopyBackward(CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CAccessPath** result = (CAccessPath**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// No-op teardown for CProjectGroup pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CProjectGroup** _First, CProjectGroup** _Last, std.ProjectGroupPtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Forward block copy for CProjectGroup pointer slots, returning the end of the written block.
    /// </summary>
    internal static unsafe CProjectGroup** UninitCopy(CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Dest, std.ProjectGroupPtrAllocator* _Al)
    {
        uint count = (uint)(int)(((nint)_Last - (nint)_First) >> 2);
        int size = (int)count * 4;
        nint result = size + (nint)_Dest;
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)size, (void*)_First, (uint)size);
        }

        return (CProjectGroup**)result;
    }

    /// <summary>
    /// Returns the CProjectGroup slot address stored at _It.
    /// </summary>
    internal static unsafe CProjectGroup** ValueOf(CProjectGroup*** _It)
    {
        return *_It;
    }

    /// <summary>
    /// Assigns *_Val to each CProjectGroup slot in [_First, _Last).
    /// </summary>
    internal static unsafe void Fill(CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Val)
    {
        if (_First != _Last)
        {
            do
            {
                *_First = *_Val;
                _First = (CProjectGroup**)((nint)_First + 4);
            }
            while (_First != _Last);
        }
    }

    /// <summary>
    /// Returns tag unchanged.
    /// </summary>
    internal static unsafe std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* tag, CProjectGroup*** first, CProjectGroup*** last)
    {
        return tag;
    }

    /// <summary>
    /// Undefined-move tag for CProjectGroup pointers.
    /// </summary>
    internal static unsafe std._Undefined_move_tag MoveCategory(CProjectGroup*** dest)
    {
        return default(std._Undefined_move_tag);
    }

    /// <summary>
    /// Backward block copy of CProjectGroup slots ending at _Dest.
    /// </summary>
    internal static unsafe CProjectGroup** CopyBackward(CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Dest, std.random_access_iterator_tag _First_dest_cat, std._Undefined_move_tag moveCategory, std._Range_checked_iterator_tag rangeChecked)
    {
        int count = (int)(((nint)_Last - (nint)_First) >> 2);
        int size = count * 4;
        CProjectGroup** result = (CProjectGroup**)((nint)_Dest - size);
        if (count > 0)
        {
            memmove_s((void*)result, (uint)size, (void*)_First, (uint)size);
        }

        return result;
    }

    /// <summary>
    /// No-op teardown for SSaveEntry pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, std.SaveEntryPtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// No-op teardown for NameLookup pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, std.NameLookupPtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// No-op teardown for CTargetInfo pointer slots.
    /// </summary>
    internal static unsafe void DestroyRange(CTargetInfo** _First, CTargetInfo** _Last, std.TargetInfoPtrAllocator* _Al, std._Scalar_ptr_iterator_tag category)
    {
    }

    /// <summary>
    /// Calls DestroyString on each 28-byte element in order; an empty range calls nothing. The same
    /// multiple-of-28 rule as in Fill applies.
    /// </summary>
    internal static unsafe void DestroyRange(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowStringAllocator* _Al, std._Nonscalar_ptr_iterator_tag category)
    {
        if (_First != _Last)
        {
            do
            {
                DestroyString(_First);
                _First = (std.NarrowString*)((nint)_First + 28);
            }
            while (_First != _Last);
        }
    }

    internal static unsafe void Construct(std.NarrowStringAllocator* allocator, std.NarrowString* _Ptr, std.NarrowString* _Val)
    {
        // This flag is set only after construction returns, so the finally block acts only when
        // ConstructString throws.
        bool constructed = false;
        try
        {
            // A null target skips construction but still falls through to the flag, so no cleanup
            // runs.
            if (_Ptr != null)
            {
                ConstructString(_Ptr, _Val);
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                @delete((void*)_Ptr, (void*)_Ptr);
            }
        }
    }
}
