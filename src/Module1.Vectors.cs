/*
 * Raw-pointer helpers for growable arrays of 4-byte elements and 28-byte strings, each kept in a
 * header whose begin, end and capacity-end words sit at offsets 4, 8 and 12. The UninitCopy
 * helpers move an element range into destination storage with memmove_s, and the FillN helpers
 * write one value into a run of slots. AllocateVector resets a header and then allocates, while
 * TidyVector and DestroyVector free the buffer and zero the three words, so the header reads as
 * empty afterwards. Iterators pair a container pointer (word 0) with a position (word 4), and
 * comparisons call _invalid_parameter_noinfo when the container is null or differs. Equality and
 * destroy helpers for a few entry kinds read fields at fixed offsets.
 */
using static CMCPType;
using std;
using System;
using System.Runtime.InteropServices;

internal partial class Module1
{
    /// <summary>
    /// Copies the pointers in [_First, _Last) to _Dest as raw bytes and returns the slot just past
    /// the last one written. The element count comes from pointer subtraction, and each element
    /// counts as 4 bytes. For example, 3 elements give 12 bytes and a result of _Dest + 12. The
    /// allocator argument is never read. Because memmove_s is used, the source and destination
    /// ranges may overlap.
    /// </summary>
    internal static unsafe MCPFileInfo** UninitCopyUnchecked(MCPFileInfo** _First, MCPFileInfo** _Last, MCPFileInfo** _Dest, FileInfoPtrAllocator* _Al)
    {
        int byteCount;
        // Pointer subtraction yields elements, not bytes, so the multiply by 4 on the next line is
        // what turns this into a byte size.
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        // The end is computed before any copying, so an empty range still returns a valid end,
        // which is _Dest itself.
        MCPFileInfo** end = (MCPFileInfo**)(byteCount + (nint)_Dest);
        // When _First equals _Last, memmove_s is never called and the destination is left
        // untouched.
        if (count > 0u)
        {
            // The destination size and the copy length are the same value, so memmove_s is told
            // the destination holds exactly the bytes being copied.
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Here the elements are 4-byte ints rather than pointers, so the same factor of 4 applies: 5
    /// ints give 20 bytes and an end of _Dest + 20.
    /// </summary>
    internal static unsafe int* UninitCopyUnchecked(int* _First, int* _Last, int* _Dest, IntAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        int* end = (int*)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Works like the MCPFileInfo overload: the count of 4-byte pointers times 4 gives the bytes
    /// copied, and the returned end is _Dest plus that many bytes.
    /// </summary>
    internal static unsafe MWMapEntry** UninitCopyUnchecked(MWMapEntry** _First, MWMapEntry** _Last, MWMapEntry** _Dest, MapEntryPtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        MWMapEntry** end = (MWMapEntry**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Same copy scheme for CTargetInfo pointers. A range of 2 gives 8 bytes, and the result is
    /// _Dest + 8.
    /// </summary>
    internal static unsafe CTargetInfo** UninitCopyUnchecked(CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Dest, TargetInfoPtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CTargetInfo** end = (CTargetInfo**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }
    internal static unsafe void SwapElements(NarrowString* _Left, NarrowString* _Right)
    {
        // This only forwards both arguments to swap.
        swap(_Left, _Right);
    }

    /// <summary>
    /// Same copy scheme for CSourceTree pointers, with the allocator argument unused and no copy
    /// for an empty range.
    /// </summary>
    internal static unsafe CSourceTree** UninitCopyUnchecked(CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Dest, SourceTreePtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CSourceTree** end = (CSourceTree**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Same copy scheme for CTargetFile pointers. Only the pointers are copied; the objects they
    /// refer to are shared, not duplicated.
    /// </summary>
    internal static unsafe CTargetFile** UninitCopyUnchecked(CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Dest, TargetFilePtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CTargetFile** end = (CTargetFile**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Same copy scheme for CProjectFile pointers. After the copy, source and destination hold the
    /// same addresses.
    /// </summary>
    internal static unsafe CProjectFile** UninitCopyUnchecked(CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Dest, ProjectFilePtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CProjectFile** end = (CProjectFile**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Same copy scheme for CSubProject pointers, returning _Dest advanced by count times 4 bytes.
    /// </summary>
    internal static unsafe CSubProject** UninitCopyUnchecked(CSubProject** _First, CSubProject** _Last, CSubProject** _Dest, SubProjectPtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CSubProject** end = (CSubProject**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Same copy scheme for CAccessPath pointers. The pointed-to objects are neither copied nor
    /// touched.
    /// </summary>
    internal static unsafe CAccessPath** UninitCopyUnchecked(CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Dest, AccessPathPtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CAccessPath** end = (CAccessPath**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Same copy scheme for CProjectGroup pointers. An empty range returns _Dest unchanged.
    /// </summary>
    internal static unsafe CProjectGroup** UninitCopyUnchecked(CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Dest, ProjectGroupPtrAllocator* _Al)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CProjectGroup** end = (CProjectGroup**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Stores the value *_Val into _Count consecutive slots starting at _First. _Val is read again
    /// on every pass. The range-check tag argument is never read. For example, _Count 3 writes
    /// _First[0], _First[1] and _First[2].
    /// </summary>
    internal static unsafe void FillN(MCPFileInfo** _First, uint _Count, MCPFileInfo** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        // This guard matters because the loop below is a do-while. Without it, a zero count would
        // write one slot and then decrement _Count to 4294967295, and the loop would run on past
        // the buffer.
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                // The count and the position move together, so the loop ends after exactly _Count
                // writes.
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for ints. The value 7 with _Count 4 leaves four consecutive ints equal to 7.
    /// </summary>
    internal static unsafe void FillN(int* _First, uint _Count, int* _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same guarded do-while fill for MWMapEntry pointers. Every slot receives the same address.
    /// </summary>
    internal static unsafe void FillN(MWMapEntry** _First, uint _Count, MWMapEntry** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for CTargetInfo pointers. A zero count writes nothing.
    /// </summary>
    internal static unsafe void FillN(CTargetInfo** _First, uint _Count, CTargetInfo** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for CSourceTree pointers, one 4-byte slot per pass.
    /// </summary>
    internal static unsafe void FillN(CSourceTree** _First, uint _Count, CSourceTree** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for CTargetFile pointers. The slots end up sharing one object rather than holding
    /// copies.
    /// </summary>
    internal static unsafe void FillN(CTargetFile** _First, uint _Count, CTargetFile** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for CProjectFile pointers, writing _Count slots and stopping.
    /// </summary>
    internal static unsafe void FillN(CProjectFile** _First, uint _Count, CProjectFile** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for CSubProject pointers. The range-check tag is ignored here too.
    /// </summary>
    internal static unsafe void FillN(CSubProject** _First, uint _Count, CSubProject** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for CAccessPath pointers, with the zero-count guard ahead of the do-while.
    /// </summary>
    internal static unsafe void FillN(CAccessPath** _First, uint _Count, CAccessPath** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same fill for CProjectGroup pointers. Slot k ends up at _First + k for k from 0 to _Count -
    /// 1.
    /// </summary>
    internal static unsafe void FillN(CProjectGroup** _First, uint _Count, CProjectGroup** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Same byte copy as the UninitCopyUnchecked overloads: count times 4 bytes moved by memmove_s,
    /// with _Dest plus that size returned. The allocator and the two tag arguments are not read.
    /// </summary>
    internal static unsafe SSaveEntry** UninitCopy(SSaveEntry** _First, SSaveEntry** _Last, SSaveEntry** _Dest, SaveEntryPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        SSaveEntry** end = (SSaveEntry**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Fills _Count SSaveEntry pointer slots with *_Val. The zero-count guard keeps the do-while
    /// from running on an empty request.
    /// </summary>
    internal static unsafe void FillN(SSaveEntry** _First, uint _Count, SSaveEntry** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Copies NameLookup pointers as raw bytes. For example, 6 elements give 24 bytes and a result
    /// of _Dest + 24.
    /// </summary>
    internal static unsafe NameLookup** UninitCopy(NameLookup** _First, NameLookup** _Last, NameLookup** _Dest, NameLookupPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        NameLookup** end = (NameLookup**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Fills NameLookup pointer slots with one value, writing nothing when _Count is 0.
    /// </summary>
    internal static unsafe void FillN(NameLookup** _First, uint _Count, NameLookup** _Val, _Range_checked_iterator_tag rangeChecked)
    {
        if (0u < _Count)
        {
            do
            {
                *_First = *_Val;
                _Count--;
                _First++;
            }
            while (_Count > 0);
        }
    }

    /// <summary>
    /// Tagged form of the MCPFileInfo copy, with the same byte arithmetic and the same end pointer.
    /// The extra tag arguments change nothing.
    /// </summary>
    internal static unsafe MCPFileInfo** UninitCopy(MCPFileInfo** _First, MCPFileInfo** _Last, MCPFileInfo** _Dest, FileInfoPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        MCPFileInfo** end = (MCPFileInfo**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged int copy. 5 ints give 20 bytes, and an empty range returns _Dest.
    /// </summary>
    internal static unsafe int* UninitCopy(int* _First, int* _Last, int* _Dest, IntAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        int* end = (int*)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged MWMapEntry pointer copy, with the allocator and the tags unused.
    /// </summary>
    internal static unsafe MWMapEntry** UninitCopy(MWMapEntry** _First, MWMapEntry** _Last, MWMapEntry** _Dest, MapEntryPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        MWMapEntry** end = (MWMapEntry**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged CTargetInfo pointer copy, returning _Dest advanced by count times 4 bytes.
    /// </summary>
    internal static unsafe CTargetInfo** UninitCopy(CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Dest, TargetInfoPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CTargetInfo** end = (CTargetInfo**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged CSourceTree pointer copy. Only the addresses are duplicated.
    /// </summary>
    internal static unsafe CSourceTree** UninitCopy(CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Dest, SourceTreePtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CSourceTree** end = (CSourceTree**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged CTargetFile pointer copy, done with memmove_s so overlapping ranges are allowed.
    /// </summary>
    internal static unsafe CTargetFile** UninitCopy(CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Dest, TargetFilePtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CTargetFile** end = (CTargetFile**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged CProjectFile pointer copy, with no memmove_s call for an empty range.
    /// </summary>
    internal static unsafe CProjectFile** UninitCopy(CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Dest, ProjectFilePtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CProjectFile** end = (CProjectFile**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, _First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged CSubProject pointer copy, using the same count, byte size and end computation as the
    /// others.
    /// </summary>
    internal static unsafe CSubProject** UninitCopy(CSubProject** _First, CSubProject** _Last, CSubProject** _Dest, SubProjectPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CSubProject** end = (CSubProject**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged CAccessPath pointer copy, returning the end of the written block.
    /// </summary>
    internal static unsafe CAccessPath** UninitCopy(CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Dest, AccessPathPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CAccessPath** end = (CAccessPath**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// Tagged CProjectGroup pointer copy. 2 elements give 8 bytes and a result of _Dest + 8.
    /// </summary>
    internal static unsafe CProjectGroup** UninitCopy(CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Dest, ProjectGroupPtrAllocator* allocator, _Scalar_ptr_iterator_tag category, _Range_checked_iterator_tag rangeChecked)
    {
        int byteCount;
        uint count = (uint)(_Last - _First);
        byteCount = (int)count * 4;
        CProjectGroup** end = (CProjectGroup**)(byteCount + (nint)_Dest);
        if (count > 0u)
        {
            memmove_s((void*)_Dest, (uint)byteCount, (void*)_First, (uint)byteCount);
        }
        return end;
    }

    /// <summary>
    /// The boolean result is marshaled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool ProjectFileEquals(CProjectFile* left, CProjectFile* _Right)
    {
        // All four parts must match for the entries to be equal. The parts are the values at
        // offsets 0, 28 and 56, compared by compare with 0 meaning a match, and the int at offset 84.
        // Comparison stops at the first mismatch.
        return compare((WideString*)left, (WideString*)_Right) == 0 && compare((WideString*)((int)left + 28), (WideString*)((int)_Right + 28)) == 0 && compare((WideString*)((int)left + 56), (WideString*)((int)_Right + 56)) == 0 && *(int*)((int)left + 84) == *(int*)((int)_Right + 84);
    }

    /// <summary>
    /// Hands the entry's first word, read as an int, to ProjectFileRelease. The entry's own memory
    /// is not freed here; TargetFileDeletingDestructor makes the same call and then frees it when
    /// asked to.
    /// </summary>
    internal static unsafe void TargetFileDestroy(CTargetFile* self)
    {
        ProjectFileRelease(*(int*)self);
    }

    /// <summary>
    /// Two entries are equal only when their bytes at offset 4 match and both first words are
    /// non-zero and point to entries that ProjectFileEquals judges equal. Two entries whose first
    /// words are both 0 are unequal even if their bytes match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool TargetFileEquals(CTargetFile* left, CTargetFile* _Right)
    {
        bool result = false;
        // The byte is checked first, so ProjectFileEquals runs only when it already matches.
        if (*(byte*)((int)left + 4) == *(byte*)((int)_Right + 4))
        {
            uint rightProject;
            uint leftProject = (uint)(*(int*)left);
            // A zero pointer on either side leaves the result false, and ProjectFileEquals is
            // never called with a null entry.
            if (leftProject != 0)
            {
                rightProject = (uint)(*(int*)_Right);
                if (rightProject != 0 && ProjectFileEquals((CProjectFile*)leftProject, (CProjectFile*)rightProject))
                {
                    result = true;
                }
            }
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AccessPathEquals(CAccessPath* left, CAccessPath* _Right)
    {
        // This checks the values at offsets 36, 64 and 8 with compare, then the byte at offset 0 and
        // the int at offset 4. The entries are equal only if every part matches, and evaluation
        // stops at the first mismatch.
        return compare((WideString*)((int)left + 36), (WideString*)((int)_Right + 36)) == 0 && compare((WideString*)((int)left + 64), (WideString*)((int)_Right + 64)) == 0 && compare((WideString*)((int)left + 8), (WideString*)((int)_Right + 8)) == 0 && *(byte*)left == *(byte*)_Right && *(int*)((int)left + 4) == *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Runs ProjectGroupDestroy and then frees the storage only when bit 0 of flags is set. A flags
    /// value of 1 destroys and frees; 0 or 2 only destroys, since only bit 0 is tested. Self is
    /// returned either way, and after freeing it no longer refers to live memory.
    /// </summary>
    internal static unsafe void* ProjectGroupDeletingDestructor(CProjectGroup* self, uint flags)
    {
        ProjectGroupDestroy(self);
        if ((flags & 1) != 0)
        {
            delete((void*)self);
        }
        return self;
    }

    /// <summary>
    /// Same two-step pattern for CLinkerInfo: LinkerInfoDestroy always runs first, and delete runs
    /// only when flags has bit 0 set.
    /// </summary>
    internal static unsafe void* LinkerInfoDeletingDestructor(CLinkerInfo* self, uint flags)
    {
        LinkerInfoDestroy(self);
        if ((flags & 1) != 0)
        {
            delete((void*)self);
        }
        return self;
    }

    internal static unsafe void* TargetFileDeletingDestructor(CTargetFile* self, uint flags)
    {
        // The first word of the entry is passed to ProjectFileRelease before any freeing.
        ProjectFileRelease(*(int*)self);
        // Only bit 0 decides whether the entry's own storage is released. Without it, the entry
        // stays allocated after ProjectFileRelease.
        if ((flags & 1) != 0)
        {
            delete((void*)self);
        }
        return self;
    }

    /// <summary>
    /// Zeroes the begin, end and capacity-end words, which gives an empty vector. The word at
    /// offset 0 is left as it is. Self is returned so construction can be chained.
    /// </summary>
    internal static unsafe TargetInfoPtrVector* ConstructVector(TargetInfoPtrVector* self)
    {
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        *(int*)((int)self + 12) = 0;
        return self;
    }

    /// <summary>
    /// Frees the buffer with no per-element step, because the elements are plain pointers whose
    /// targets this vector does not release. It then zeroes all three words, so a second call finds
    /// a zero buffer and skips delete.
    /// </summary>
    internal static unsafe void DestroyVector(TargetInfoPtrVector* self)
    {
        uint buffer = (uint)(*(int*)((int)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer);
        }
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        *(int*)((int)self + 12) = 0;
    }

    /// <summary>
    /// Starts a string vector empty by zeroing its three header words, the same way the pointer
    /// vector does.
    /// </summary>
    internal static unsafe NarrowStringVector* ConstructVector(NarrowStringVector* self)
    {
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        *(int*)((int)self + 12) = 0;
        return self;
    }

    internal static unsafe void DestroyVector(NarrowStringVector* self)
    {
        // Releasing goes through TidyVector, which calls DestroyString on each live element before
        // freeing the buffer.
        TidyVector(self);
    }

    /// <summary>
    /// Builds a begin iterator in result: word 0 holds the vector and word 4 holds the begin
    /// position. Word 0 is zeroed before the check, so the iterator has no container until
    /// validation has run.
    /// </summary>
    internal static unsafe SubTargetPtrIterator* SubTargetPtrVectorBegin(SubTargetPtrVector* self, SubTargetPtrIterator* result)
    {
        CSubTarget** position = (CSubTarget**)(*(int*)((int)self + 4));
        *(int*)result = 0;
        // The begin word must not lie past the end word. For example, begin 0x1000 with end 0x1008
        // passes, and equal words pass too, which is an empty vector.
        if (!((nuint)position <= (uint)(*(int*)((int)self + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)self;
        *(int*)((int)result + 4) = (int)position;
        return result;
    }

    /// <summary>
    /// Builds an end iterator in result: word 0 holds the vector and word 4 holds the end position.
    /// It applies the same begin &lt;= end check as the begin builder before the fields are filled.
    /// </summary>
    internal static unsafe SubTargetPtrIterator* SubTargetPtrVectorEnd(SubTargetPtrVector* self, SubTargetPtrIterator* result)
    {
        CSubTarget** position = (CSubTarget**)(*(int*)((int)self + 8));
        *(int*)result = 0;
        if (!((uint)(*(int*)((int)self + 4)) <= (nuint)position))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)self;
        *(int*)((int)result + 4) = (int)position;
        return result;
    }

    /// <summary>
    /// Iterators may only be compared when both carry the same non-null container in word 0;
    /// otherwise _invalid_parameter_noinfo is called. The answer then depends only on the positions
    /// in word 4. For example, positions p and p + 4 on one vector give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(IteratorD* left, IteratorD* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) != *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Same container check as the IteratorD form, then true when the word-4 positions differ.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(IteratorE* left, IteratorE* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) != *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Same container check, then a position comparison. A zero container in left triggers
    /// _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(IteratorF* left, IteratorF* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) != *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Same container check for sub-project iterators. Iterators from two different vectors trigger
    /// _invalid_parameter_noinfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(SubProjectPtrIterator* left, SubProjectPtrIterator* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) != *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Same container check for target-file iterators, then true when the positions are not equal.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(TargetFilePtrIterator* left, TargetFilePtrIterator* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) != *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Same container check for project-file iterators, with the result taken from word 4 alone.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(ProjectFilePtrIterator* left, ProjectFilePtrIterator* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) != *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Same container check for project-group iterators, then a plain position comparison.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsDiffer(ProjectGroupPtrIterator* left, ProjectGroupPtrIterator* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) != *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Resets the header and then, for a non-zero capacity, allocates a buffer with begin = end =
    /// buffer and capacity end = buffer + capacity * 4. A zero capacity returns false and leaves
    /// the vector empty. Any buffer held before the call is overwritten without being freed, so
    /// call this only on an empty header, for example after TidyVector.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateVector(TargetInfoPtrVector* self, uint _Capacity)
    {
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        *(int*)((int)self + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // 1073741823 is the largest count whose byte size still fits in 32 bits: 1073741823 * 4 =
        // 4294967292. A larger request goes to ThrowLengthError before anything is allocated.
        if (1073741823 < _Capacity)
        {
            ThrowLengthError();
        }
        // Self is passed as the allocator. For example, capacity 10 gives a capacity end of buffer
        // + 40 and an end equal to begin, so the size is 0.
        CTargetInfo** buffer = TargetInfoPtrAllocatorAllocate((TargetInfoPtrAllocator*)self, _Capacity);
        *(int*)((int)self + 4) = (int)buffer;
        *(int*)((int)self + 8) = (int)buffer;
        *(int*)((int)self + 12) = (int)((int)_Capacity * 4 + (nint)buffer);
        return true;
    }

    /// <summary>
    /// Frees the pointer buffer, if there is one, and zeroes begin, end and capacity end, which
    /// matches DestroyVector for this vector type.
    /// </summary>
    internal static unsafe void TidyVector(TargetInfoPtrVector* self)
    {
        uint buffer = (uint)(*(int*)((int)self + 4));
        if (buffer != 0)
        {
            delete((void*)buffer);
        }
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        *(int*)((int)self + 12) = 0;
    }

    /// <summary>
    /// Returns self without reading _Al or writing anything, so there is no allocator state to
    /// carry over.
    /// </summary>
    internal static unsafe TargetInfoPtrReboundAllocator* ConstructAllocator(TargetInfoPtrReboundAllocator* self, TargetInfoPtrAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// Nothing is initialised; the pointer comes back unchanged.
    /// </summary>
    internal static unsafe TargetInfoPtrAllocator* ConstructAllocator(TargetInfoPtrAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Assignment leaves self as it is and does not read other.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe TargetInfoPtrAllocator* AssignAllocator(TargetInfoPtrAllocator* self, TargetInfoPtrAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Same reset-then-allocate steps as the pointer vector, with 28-byte elements. Capacity 4
    /// gives a capacity end of buffer + 112, and a zero capacity returns false with the header
    /// empty.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool AllocateVector(NarrowStringVector* self, uint _Capacity)
    {
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        *(int*)((int)self + 12) = 0;
        if (_Capacity == 0)
        {
            return false;
        }
        // 153391689 is the largest count of 28-byte elements whose byte size fits in 32 bits:
        // 153391689 * 28 = 4294967292. A larger request goes to ThrowLengthError first.
        if (153391689 < _Capacity)
        {
            ThrowLengthError();
        }
        NarrowString* buffer = (NarrowString*)NarrowStringAllocatorAllocate((NarrowStringAllocator*)self, _Capacity);
        *(int*)((int)self + 4) = (int)buffer;
        *(int*)((int)self + 8) = (int)buffer;
        *(int*)((int)self + 12) = (int)((int)_Capacity * 28 + (nint)buffer);
        return true;
    }

    /// <summary>
    /// Releases a string vector in three steps. It calls DestroyString on each element between
    /// begin and end, stepping 28 bytes at a time, then frees the buffer and zeroes the three
    /// words. An end - begin of 84 bytes gives 3 DestroyString calls. A zero begin skips both the
    /// loop and delete.
    /// </summary>
    internal static unsafe void TidyVector(NarrowStringVector* self)
    {
        NarrowString* current;
        NarrowString* last;
        uint first = (uint)(*(int*)((int)self + 4));
        if (first != 0)
        {
            last = (NarrowString*)(*(int*)((int)self + 8));
            current = (NarrowString*)first;
            // Only the slots from begin up to end are passed to DestroyString. Slots between end and the
            // capacity end are freed without that call.
            if (current != last)
            {
                do
                {
                    DestroyString(current);
                    current = (NarrowString*)((nint)current + 28);
                }
                while (current != last);
            }
            // The buffer address is read again from offset 4. That is the same value as first,
            // since the loop does not change the header.
            delete((void*)(*(int*)((int)self + 4)));
        }
        *(int*)((int)self + 4) = 0;
        *(int*)((int)self + 8) = 0;
        *(int*)((int)self + 12) = 0;
    }

    /// <summary>
    /// Returns self and does not read _Al.
    /// </summary>
    internal static unsafe NarrowStringReboundAllocator* ConstructAllocator(NarrowStringReboundAllocator* self, NarrowStringAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// The string allocator needs no set-up here; self comes back unchanged.
    /// </summary>
    internal static unsafe NarrowStringAllocator* ConstructAllocator(NarrowStringAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Nothing is copied from other, and self is returned unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.SpecialName]
    internal static unsafe NarrowStringAllocator* AssignAllocator(NarrowStringAllocator* self, NarrowStringAllocator* other)
    {
        return self;
    }

    /// <summary>
    /// Creates a begin iterator over target-file pointers, with the vector in word 0 and begin in
    /// word 4, after checking that begin does not lie past end.
    /// </summary>
    internal static unsafe TargetFilePtrIterator* TargetFilePtrVectorBegin(TargetFilePtrVector* self, TargetFilePtrIterator* result)
    {
        CTargetFile** position = (CTargetFile**)(*(int*)((int)self + 4));
        *(int*)result = 0;
        if (!((nuint)position <= (uint)(*(int*)((int)self + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)self;
        *(int*)((int)result + 4) = (int)position;
        return result;
    }

    /// <summary>
    /// Creates an end iterator over target-file pointers, with the same begin &lt;= end check and
    /// the same field layout.
    /// </summary>
    internal static unsafe TargetFilePtrIterator* TargetFilePtrVectorEnd(TargetFilePtrVector* self, TargetFilePtrIterator* result)
    {
        CTargetFile** position = (CTargetFile**)(*(int*)((int)self + 8));
        *(int*)result = 0;
        if (!((uint)(*(int*)((int)self + 4)) <= (nuint)position))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)result = (int)self;
        *(int*)((int)result + 4) = (int)position;
        return result;
    }

    /// <summary>
    /// Requires the same non-null container on both sides, then true when the word-4 positions
    /// match.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(IteratorD* left, IteratorD* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) == *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Same container check as the IteratorD equality, then a comparison of positions only.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(IteratorE* left, IteratorE* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) == *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Makes _Ptr into an iterator on _Pvector after checking three things: the container is
    /// non-null, _Ptr is not before begin, and _Ptr is not after end. End itself is allowed. With
    /// begin 0x1000 and end 0x100C, _Ptr 0x100C is accepted and 0x1010 triggers
    /// _invalid_parameter_noinfo.
    /// </summary>
    internal static unsafe SubTargetPtrIterator* SubTargetPtrIteratorConstruct(SubTargetPtrIterator* self, CSubTarget** _Ptr, _Container_base* _Pvector)
    {
        *(int*)self = 0;
        if (_Pvector == null || (uint)(*(int*)((int)_Pvector + 4)) > (nuint)_Ptr || !((nuint)_Ptr <= (uint)(*(int*)((int)_Pvector + 8))))
        {
            _invalid_parameter_noinfo();
        }
        *(int*)self = (int)_Pvector;
        *(int*)((int)self + 4) = (int)_Ptr;
        return self;
    }

    /// <summary>
    /// Same container check, then true for equal positions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(IteratorF* left, IteratorF* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) == *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Sub-project iterators compare equal only when they share a container and hold the same
    /// position.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(SubProjectPtrIterator* left, SubProjectPtrIterator* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) == *(int*)((int)_Right + 4);
    }

    /// <summary>
    /// Target-file iterators must share a non-null container; equal word-4 positions give true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool IteratorsEqual(TargetFilePtrIterator* left, TargetFilePtrIterator* _Right)
    {
        uint container = (uint)(*(int*)left);
        if (container == 0 || (int)container != *(int*)_Right)
        {
            _invalid_parameter_noinfo();
        }
        return *(int*)((int)left + 4) == *(int*)((int)_Right + 4);
    }
}
