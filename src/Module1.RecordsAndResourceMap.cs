/*
 * Provides the low-level helpers behind vectors of ints, string entries, file-info pointers,
 * map-entry pointers and access paths, plus lookup and loading of entries in a resource map. Each
 * vector is read through raw offsets: the first-element pointer sits at byte 4, the last-element
 * pointer at byte 8 and the end of capacity at byte 12. Checked iterators hold the owning
 * container at byte 0 and the element pointer at byte 4. String entries are 28 bytes apart and
 * resource map entries 24 bytes apart, so every walk advances by that stride. Resource lookups
 * scan the map linearly and hand the matching entry to LoadResource, which reads from the file
 * handle held by CMCPType.
 */
using Microsoft.VisualC;
using System;
using System.Runtime.InteropServices;
using static CMCPType;

internal unsafe partial class Module1
{
    /// <summary>
    /// Returns a fixed limit for 4-byte elements: 1073741823 * 4 = 4294967292, the largest multiple
    /// of four below 2^32, so the byte size of a full vector still fits in 32 bits.
    /// </summary>
    internal static uint IntVectorMaxSize(std.IntVector* p)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Does nothing because ints need no per-element teardown; the memory itself is released
    /// separately through IntAllocatorDeallocate.
    /// </summary>
    internal static void IntVectorDestroy(std.IntVector* p, int* _First, int* _Last)
    {
    }

    /// <summary>
    /// The element count is not needed to free the block; the whole buffer goes back through delete
    /// in one call.
    /// </summary>
    internal static void IntAllocatorDeallocate(std.IntAllocator* p, int* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    internal static uint MapEntryPtrVectorMaxSize(std.MapEntryPtrVector* p)
    {
        return 1073741823u;
    }

    internal static void MapEntryPtrVectorDestroy(std.MapEntryPtrVector* p, MWMapEntry** _First, MWMapEntry** _Last)
    {
    }

    internal static void MapEntryPtrAllocatorDeallocate(std.MapEntryPtrAllocator* p, MWMapEntry** _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Builds a checked iterator at the first element and returns the caller-supplied result
    /// buffer, so no allocation happens here.
    /// </summary>
    internal static std.StringIterator* StringVectorBegin(std.StringVector* p, std.StringIterator* result)
    {
        std.StringEntry* first = *(std.StringEntry**)((byte*)p + 4);
        *(void**)result = null;
        // A first pointer above the last pointer means the vector header is inconsistent, and the
        // CRT invalid-parameter handler is raised before the iterator is filled in.
        if (!(first <= *(void**)((byte*)p + 8)))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(std.StringEntry**)((byte*)result + 4) = first;
        return result;
    }

    /// <summary>
    /// 153391689 * 28 = 4294967292, so this limit keeps the byte size of a full vector of 28-byte
    /// string entries within 32 bits, matching the int limit's byte total.
    /// </summary>
    internal static uint StringVectorMaxSize(std.StringVector* p)
    {
        return 153391689u;
    }

    /// <summary>
    /// Destroys each string entry in [_First, _Last) but does not free the buffer; an empty range
    /// (_First == _Last) skips the loop, so nothing is touched.
    /// </summary>
    internal static void StringVectorDestroy(std.StringVector* p, std.StringEntry* _First, std.StringEntry* _Last)
    {
        std.StringEntry* i = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                StringDestroy(i);
                // Steps by the 28-byte entry size; _Last must lie a whole number of entries past
                // _First, or the loop would never meet it.
                i = (std.StringEntry*)((nint)i + 28);
            } while ((nint)i != (nint)_Last);
        }
    }

    internal static void StringAllocatorDeallocate(std.StringAllocator* p, std.StringEntry* _Ptr, uint count)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Creates a checked iterator that records its container, so later comparisons and differences
    /// can confirm that both iterators belong to the same vector.
    /// </summary>
    internal static std.StringIterator* StringIteratorConstruct(std.StringIterator* p, std.StringEntry* _Ptr, std._Container_base* _Pvector)
    {
        *(void**)p = null;
        // _Ptr must fall within [first, last] of the container, with last itself allowed so an end
        // iterator can be built; a null container also fails the check.
        if (_Pvector == null || *(void**)((byte*)_Pvector + 4) > _Ptr || !(_Ptr <= *(void**)((byte*)_Pvector + 8)))
            _invalid_parameter_noinfo();
        *(void**)p = _Pvector;
        *(std.StringEntry**)((byte*)p + 4) = _Ptr;
        return p;
    }

    /// <summary>
    /// Returns the distance in elements between two iterators over the same string vector.
    /// </summary>
    internal static int StringIteratorDifference(std.StringIterator* p, std.StringConstIterator* _Right)
    {
        uint container = *(uint*)p;
        // Both iterators must name the same non-null container; mixing iterators from different
        // vectors calls the invalid-parameter handler.
        if (container == 0u || (int)container != *(int*)_Right)
            _invalid_parameter_noinfo();
        // The byte difference is divided by the 28-byte stride, so positions 84 and 0 give 84 / 28
        // = 3 elements.
        return (*(int*)((byte*)p + 4) - *(int*)((byte*)_Right + 4)) / 28;
    }

    internal static uint FileInfoPtrAllocatorMaxSize(std.FileInfoPtrAllocator* p)
    {
        return 1073741823u;
    }

    internal static uint IntAllocatorMaxSize(std.IntAllocator* p)
    {
        return 1073741823u;
    }

    internal static uint MapEntryPtrAllocatorMaxSize(std.MapEntryPtrAllocator* p)
    {
        return 1073741823u;
    }

    /// <summary>
    /// Uses the same 28-byte-based limit as StringVectorMaxSize, so the allocator and the vector
    /// agree on how many string entries can ever be requested.
    /// </summary>
    internal static uint StringAllocatorMaxSize(std.StringAllocator* p)
    {
        return 153391689u;
    }

    internal static std.StringConstIterator* StringConstIteratorConstruct(std.StringConstIterator* p, std.StringEntry* _Ptr, std._Container_base* _Pvector)
    {
        *(void**)p = null;
        if (_Pvector == null || *(void**)((byte*)_Pvector + 4) > _Ptr || !(_Ptr <= *(void**)((byte*)_Pvector + 8)))
            _invalid_parameter_noinfo();
        *(void**)p = _Pvector;
        *(std.StringEntry**)((byte*)p + 4) = _Ptr;
        return p;
    }

    /// <summary>
    /// Same container check and 28-byte division as StringIteratorDifference, applied to two const
    /// iterators.
    /// </summary>
    internal static int StringConstIteratorDifference(std.StringConstIterator* p, std.StringConstIterator* _Right)
    {
        uint container = *(uint*)p;
        if (container == 0u || (int)container != *(int*)_Right)
            _invalid_parameter_noinfo();
        return (*(int*)((byte*)p + 4) - *(int*)((byte*)_Right + 4)) / 28;
    }

    /// <summary>
    /// Only clears the container slot at byte 0; an iterator built this way belongs to no container
    /// and fails the same-container checks until it is assigned.
    /// </summary>
    internal static std.IteratorBase* IteratorBaseConstruct(std.IteratorBase* p)
    {
        *(int*)p = 0;
        return p;
    }

    /// <summary>
    /// Appends into a fixed 260 wide-character path buffer; the secure CRT call refuses to overflow
    /// it and reports failure through its return code.
    /// </summary>
    internal static int AppendWidePath(Buffers.WidePathBuffer* _Dest, ushort* _Source)
    {
        return wcscat_s((ushort*)_Dest, 260u, _Source);
    }

    /// <summary>
    /// Converts a multibyte path into the 260-character wide path buffer; _MaxCount caps how many
    /// source characters are converted, and the converted count is written back through the first
    /// argument.
    /// </summary>
    internal static int AnsiToWidePath(uint* _PtNumOfCharConverted, Buffers.WidePathBuffer* _Dest, sbyte* _Source, uint _MaxCount)
    {
        return mbstowcs_s(_PtNumOfCharConverted, (ushort*)_Dest, 260u, _Source, _MaxCount);
    }

    internal static int AnsiToWideText(uint* _PtNumOfCharConverted, Buffers.WideTextBuffer* _Dest, sbyte* _Source, uint _MaxCount)
    {
        return mbstowcs_s(_PtNumOfCharConverted, (ushort*)_Dest, 520u, _Source, _MaxCount);
    }

    /// <summary>
    /// Converts wide text into the ANSI text buffer with a 520-byte destination limit, reporting
    /// through the return value when the text does not fit.
    /// </summary>
    internal static int WideToAnsiText(uint* _PtNumOfCharConverted, Buffers.AnsiTextBuffer* _Dest, ushort* _Source, uint _MaxCount)
    {
        return wcstombs_s(_PtNumOfCharConverted, (sbyte*)_Dest, 520u, _Source, _MaxCount);
    }

    internal static void DestroyFileInfoPtrRange(MCPFileInfo** _First, MCPFileInfo** _Last, std.FileInfoPtrAllocator* _Al)
    {
    }

    internal static void DestroyIntRange(int* _First, int* _Last, std.IntAllocator* _Al)
    {
    }

    internal static void DestroyMapEntryPtrRange(MWMapEntry** _First, MWMapEntry** _Last, std.MapEntryPtrAllocator* _Al)
    {
    }

    /// <summary>
    /// Tears down each string entry in the range, in the same way as StringVectorDestroy, while
    /// leaving the storage to the allocator.
    /// </summary>
    internal static void DestroyStringRange(std.StringEntry* _First, std.StringEntry* _Last, std.StringAllocator* _Al)
    {
        std.StringEntry* i = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                StringDestroy(i);
                i = (std.StringEntry*)((nint)i + 28);
            } while ((nint)i != (nint)_Last);
        }
    }

    /// <summary>
    /// Copy-constructs a duplicate of _Val into each 28-byte slot of raw, unconstructed memory from
    /// _First up to _Last.
    /// </summary>
    internal static void UninitializedFill(std.StringEntry* _First, std.StringEntry* _Last, std.StringEntry* _Val)
    {
        std.StringEntry* i = _First;
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                ConstructString(i, _Val);
                i = (std.StringEntry*)((nint)i + 28);
            } while ((nint)i != (nint)_Last);
        }
    }

    /// <summary>
    /// Moves a range of string entries so that it ends at _Dest, working from the back, which keeps
    /// overlapping ranges correct when the destination lies to the right.
    /// </summary>
    internal static std.StringEntry* CopyStringsBackward(std.StringEntry* _First, std.StringEntry* _Last, std.StringEntry* _Dest)
    {
        // The return value is the new start of the moved range: with _First = 0x1000, _Last =
        // 0x1054 (three entries) and _Dest = 0x2000, it is 0x2000 - 84 = 0x1FAC.
        std.StringEntry* ptr = (std.StringEntry*)((nint)_Dest - 28 * (((nint)_Last - (nint)_First) / 28));
        std.StringEntry* ptr2 = _Last;
        if ((nint)_First != (nint)_Last)
        {
            // The fixed offset between each source entry and its destination slot is computed
            // once, so each step only moves the source pointer back.
            int num = (int)((nint)_Dest - (nint)_Last);
            do
            {
                ptr2 = (std.StringEntry*)((nint)ptr2 - 28);
                // Entries are exchanged rather than copied, so each source slot ends up holding
                // what its destination slot held before, and no string is constructed or
                // destroyed.
                StringSwap((std.StringEntry*)((nint)ptr2 + num), ptr2);
            } while ((nint)ptr2 != (nint)_First);
        }
        return ptr;
    }

    /// <summary>
    /// The returned tag marks string entries as non-scalar, which selects the overloads that really
    /// run per-element construction and destruction.
    /// </summary>
    internal static std._Nonscalar_ptr_iterator_tag StringPtrCategory(std.StringEntry** p, std.StringEntry** other)
    {
        return default(std._Nonscalar_ptr_iterator_tag);
    }

    internal static std._Scalar_ptr_iterator_tag FileInfoPtrCategory(MCPFileInfo*** p, MCPFileInfo*** other)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static void DestroyFileInfoPtrRange(MCPFileInfo** _First, MCPFileInfo** _Last, std.FileInfoPtrAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static std._Scalar_ptr_iterator_tag IntPtrCategory(int** p, int** other)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static void DestroyIntRange(int* _First, int* _Last, std.IntAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    internal static std._Scalar_ptr_iterator_tag MapEntryPtrCategory(MWMapEntry*** p, MWMapEntry*** other)
    {
        return default(std._Scalar_ptr_iterator_tag);
    }

    internal static void DestroyMapEntryPtrRange(MWMapEntry** _First, MWMapEntry** _Last, std.MapEntryPtrAllocator* _Al, std._Scalar_ptr_iterator_tag tag)
    {
    }

    /// <summary>
    /// Tag-selected form of the range teardown: it calls StringDestroy on each 28-byte entry and
    /// skips empty ranges.
    /// </summary>
    internal static void DestroyStringRange(std.StringEntry* _First, std.StringEntry* _Last, std.StringAllocator* _Al, std._Nonscalar_ptr_iterator_tag tag)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                StringDestroy(_First);
                _First = (std.StringEntry*)((nint)_First + 28);
            } while ((nint)_First != (nint)_Last);
        }
    }

    internal static std.StringEntry* UncheckedStringPtr(std.StringEntry** _It)
    {
        return *_It;
    }

    internal static void UninitializedFillUnchecked(std.StringEntry* _First, std.StringEntry* _Last, std.StringEntry* _Val)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                ConstructString(_First, _Val);
                _First = (std.StringEntry*)((nint)_First + 28);
            } while ((nint)_First != (nint)_Last);
        }
    }

    /// <summary>
    /// Returns the caller's tag buffer unchanged; only its type matters, because it selects the
    /// random-access overload of CopyStringsBackward.
    /// </summary>
    internal static std.random_access_iterator_tag* StringIteratorCategory(
        std.random_access_iterator_tag* p, 
        std.StringEntry** first, 
        std.StringEntry** other)
    {
        return p;
    }

    internal static std._Swap_move_tag StringMoveCategory(std.StringEntry** p)
    {
        return default(std._Swap_move_tag);
    }

    /// <summary>
    /// The random-access form computes its result directly from the element count and walks the
    /// range with a single offset, giving the same outcome as the forward-iterator form.
    /// </summary>
    internal static std.StringEntry* CopyStringsBackward(std.StringEntry* _First, std.StringEntry* _Last, std.StringEntry* _Dest, 
        std.random_access_iterator_tag _Unused, 
        std._Swap_move_tag _Move_cat, 
        std._Range_checked_iterator_tag _Dest_cat)
    {
        std.StringEntry* ptr = (std.StringEntry*)((nint)_Dest - 28 * (((nint)_Last - (nint)_First) / 28));
        std.StringEntry* ptr2 = _Last;
        if ((nint)_First != (nint)_Last)
        {
            int num = (int)((nint)_Dest - (nint)_Last);
            do
            {
                ptr2 = (std.StringEntry*)((nint)ptr2 - 28);
                StringSwap((std.StringEntry*)((nint)ptr2 + num), ptr2);
            } while ((nint)ptr2 != (nint)_First);
        }
        return ptr;
    }

    /// <summary>
    /// Copy-constructs _Val into the slot at _Ptr; a null slot returns without doing anything.
    /// </summary>
    internal static void StringAllocatorConstruct(std.StringAllocator* p, std.StringEntry* _Ptr, std.StringEntry* _Val)
    {
        void* a0 = _Ptr;
        std.StringEntry* ptr = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }
            StringCopyConstruct(_Ptr, _Val);
            flag = true;
        }
        finally
        {
            // The flag is set only once construction has finished, so the two-argument delete on
            // the slot runs only when StringCopyConstruct leaves by an exception.
            if (!flag)
                delete((void*)ptr, a0);
        }
    }

    internal static void StringAllocatorDestroy(std.StringAllocator* p, std.StringEntry* _Ptr)
    {
        StringDestroy(_Ptr);
    }

    internal static std.StringEntry* UncheckedStringPtr(std.StringEntry** _It, std._Unchanged_checked_iterator_base_type_tag tag)
    {
        return *_It;
    }

    /// <summary>
    /// The forward-iterator form steps _Last and _Dest back together one entry at a time and
    /// returns the final _Dest, which is the start of the moved range.
    /// </summary>
    internal static std.StringEntry* CopyStringsBackward(std.StringEntry* _First, 
        std.StringEntry* _Last, 
        std.StringEntry* _Dest, 
        std.forward_iterator_tag _Unused, 
        std._Swap_move_tag _Move_cat, 
        std._Range_checked_iterator_tag _Dest_cat)
    {
        if ((nint)_First != (nint)_Last)
        {
            do
            {
                _Last = (std.StringEntry*)((nint)_Last - 28);
                _Dest = (std.StringEntry*)((nint)_Dest - 28);
                // Swaps rather than copies, as the random-access form does.
                StringSwap(_Dest, _Last);
            } while ((nint)_Last != (nint)_First);
        }
        return _Dest;
    }

    /// <summary>
    /// Builds a copy of _Val in place at _Ptr with the same null check and exception cleanup as
    /// StringAllocatorConstruct.
    /// </summary>
    internal static void ConstructString(std.StringEntry* _Ptr, std.StringEntry* _Val)
    {
        std.StringEntry* ptr = _Ptr;
        void* a0 = _Ptr;
        bool flag = false;
        try
        {
            if (_Ptr == null)
            {
                flag = true;
                return;
            }
            StringCopyConstruct(_Ptr, _Val);
            flag = true;
        }
        finally
        {
            if (!flag)
                delete((void*)ptr, a0);
        }
    }

    internal static void DestroyString(std.StringEntry* _Ptr)
    {
        StringDestroy(_Ptr);
    }

    /// <summary>
    /// Destroys the entry's contents, then frees the entry itself only when bit 0 of flags is set;
    /// the pointer is returned either way.
    /// </summary>
    internal static void* StringDeletingDestructor(std.StringEntry* p, uint flags)
    {
        StringDestroy(p);
        // With bit 0 clear, the storage stays allocated, which suits entries that live inside an
        // array or another object.
        if ((flags & 1u) != 0u)
            delete((void*)p);
        return p;
    }

    internal static void SwapElements(std.StringEntry* _Left, std.StringEntry* _Right)
    {
        StringSwap(_Left, _Right);
    }

    internal static sbyte* strchr(sbyte* _Str, int _Ch)
    {
        return CrtStrchr(_Str, _Ch);
    }

    internal static sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
    {
        return CrtStrstr(_Str, _SubStr);
    }

    internal static void* memchr(void* _Pv, int _C, uint _N)
    {
        return CrtMemchr(_Pv, _C, _N);
    }

    /// <summary>
    /// Clears the leading int, the data pointer and the changed flag, leaving a resource with no
    /// loaded data.
    /// </summary>
    internal static MCPRes* MCPResConstruct(MCPRes* p)
    {
        *(int*)p = 0;
        p->pData = null;
        p->bChanged = 0;
        return p;
    }

    /// <summary>
    /// Only the cached line-offset pointer is cleared; the destructor checks it before freeing, so
    /// this keeps a fresh object from freeing anything.
    /// </summary>
    internal static MCPFileInfo* MCPFileInfoConstruct(MCPFileInfo* p)
    {
        p->pCachedLineOffsets = null;
        return p;
    }

    /// <summary>
    /// This overload keeps raw data and leaves pRes null, so exactly one of pData and pRes is set.
    /// </summary>
    internal static MWMapEntry* MWMapEntryConstruct(MWMapEntry* p, MWResourceMapEntry* pE, void* pD)
    {
        p->pEntry = pE;
        p->pData = pD;
        p->pRes = null;
        return p;
    }

    /// <summary>
    /// This overload keeps a loaded resource object and leaves pData null, the mirror image of the
    /// raw-data overload.
    /// </summary>
    internal static MWMapEntry* MWMapEntryConstruct(MWMapEntry* p, MWResourceMapEntry* pE, MCPRes* pR)
    {
        p->pEntry = pE;
        p->pData = null;
        p->pRes = pR;
        return p;
    }

    internal static SSaveEntry* SSaveEntryConstruct(SSaveEntry* p, MWResourceMapEntry* pO, MWResourceMapEntry* pN)
    {
        p->pOld = pO;
        p->pNew = pN;
        return p;
    }

    /// <summary>
    /// Increments the project file's reference count and returns the new count.
    /// </summary>
    internal static int ProjectFileAddRef(CProjectFile* p)
    {
        p->nRef++;
        return p->nRef;
    }

    /// <summary>
    /// The target keeps a pointer to the project file, so the file's reference count is raised here
    /// to account for it; the target starts out not excluded.
    /// </summary>
    internal static CTargetFile* TargetFileConstruct(CTargetFile* target, CProjectFile* p)
    {
        target->bUserExcluded = 0;
        target->pFile = p;
        p->nRef++;
        return target;
    }

    internal static CSubProject* GetSubProject(CSubProject* p)
    {
        return p;
    }

    internal static SAddedString* AddedStringConstruct(SAddedString* entry, uint id, uint id2, sbyte* p)
    {
        entry->dwID = id;
        entry->dwID2 = id2;
        entry->pStr = p;
        return entry;
    }

    /// <summary>
    /// Releases the cached line offsets if any were built; the pointer is passed as a 32-bit value
    /// to FreeLineOffsets.
    /// </summary>
    internal static void MCPFileInfoDestruct(MCPFileInfo* p)
    {
        uint num = (uint)p->pCachedLineOffsets;
        if (num != 0u)
            FreeLineOffsets(num);
    }

    /// <summary>
    /// Same cleanup as MCPFileInfoDestruct, followed by freeing the object itself when bit 0 of
    /// flags is set.
    /// </summary>
    internal static void* MCPFileInfoDeletingDestructor(MCPFileInfo* p, uint flags)
    {
        uint num = (uint)p->pCachedLineOffsets;
        if (num != 0u)
            FreeLineOffsets(num);
        if ((flags & 1u) != 0u)
            delete((void*)p);
        return p;
    }

    internal static void* TargetInfoDeletingDestructor(CTargetInfo* p, uint flags)
    {
        TargetInfoDestroy(p);
        if ((flags & 1u) != 0u)
            delete((void*)p);
        return p;
    }

    /// <summary>
    /// Scans all nResources entries of the object's own resource map and returns the first one
    /// whose type and id both match, or null if none matches or the map is empty.
    /// </summary>
    internal static MWResourceMapEntry* FindResourceEntry(CMCPType* p, int type, int id)
    {
        MWResourceMapEntry* ptr = p->pResMap;
        uint num = 0u;
        uint nResources = p->nResources;
        if (0u < nResources)
        {
            do
            {
                // The stored id is compared as a signed int, so callers pass ids in the same
                // signed form.
                if (ptr->type == type && (int)ptr->id == id)
                    return ptr;
                num++;
                // Advances by the 24-byte size of a map entry.
                ptr = (MWResourceMapEntry*)((nint)ptr + 24);
            } while (num < nResources);
        }
        return null;
    }

    /// <summary>
    /// Same linear search as above, but over a caller-supplied entry array and count rather than
    /// the object's own map.
    /// </summary>
    internal static MWResourceMapEntry* FindResourceEntry(
        CMCPType* p, 
        MWResourceMapEntry* pEntry, uint nRes, int type, int id)
    {
        uint num = 0u;
        if (0u < nRes)
        {
            do
            {
                if (pEntry->type == type && (int)pEntry->id == id)
                    return pEntry;
                num++;
                pEntry = (MWResourceMapEntry*)((nint)pEntry + 24);
            } while (num < nRes);
        }
        return null;
    }

    /// <summary>
    /// Matches on nameID instead of id; the first entry of the requested type with that nameID
    /// wins.
    /// </summary>
    internal static MWResourceMapEntry* FindResourceEntryByName(CMCPType* p, 
        MWResourceMapEntry* pEntry,
        uint nRes, int type, int nameID)
    {
        uint num = 0u;
        if (0u < nRes)
        {
            do
            {
                if (pEntry->type == type && (int)pEntry->nameID == nameID)
                    return pEntry;
                num++;
                pEntry = (MWResourceMapEntry*)((nint)pEntry + 24);
            } while (num < nRes);
        }
        return null;
    }

    /// <summary>
    /// Looks the entry up by type and id and loads it from the object's file handle; an id with no
    /// match passes a null entry on to LoadResource.
    /// </summary>
    internal static void* LoadResource(CMCPType* p, int type, int id)
    {
        return LoadResource(p, FindResourceEntry(p, type, id), p->hFile);
    }

    internal static void* LoadResource(CMCPType* p, int type, std.NameString* name)
    {
        return LoadResource(p, FindResourceEntry(p, type, name), p->hFile);
    }

    internal static MCPRes* LoadResource(CMCPType* p, int type, int id, int size)
    {
        return LoadResource(p, FindResourceEntry(p, type, id), p->hFile, size);
    }

    /// <summary>
    /// Fills the four parts of a string table for one resource id, each found under its own type
    /// code in the object's map and read from its file handle.
    /// </summary>
    internal static void LoadStringTable(CMCPType* p, MCPStrTbl* pTbl, uint resID)
    {
        // The id is stored first so the table records which resource it came from even if some of
        // the four parts are missing.
        pTbl->id = (int)resID;
        MWResourceMapEntry* ptr = FindResourceEntry(p, 1836282994, (int)resID);
        pTbl->hdr = LoadResource(p, ptr, p->hFile, 1);
        MWResourceMapEntry* ptr2 = FindResourceEntry(p, 1836282985, (int)resID);
        pTbl->data = LoadResource(p, ptr2, p->hFile, 40);
        MWResourceMapEntry* ptr3 = FindResourceEntry(p, 1836282988, (int)resID);
        pTbl->rinfo = LoadResource(p, ptr3, p->hFile, 12);
        MWResourceMapEntry* ptr4 = FindResourceEntry(p, 1836282990, (int)resID);
        pTbl->extra = LoadResource(p, ptr4, p->hFile, 4);
    }

    internal static void LoadStringTable(CMCPType* p, void* hFile, 
        MWResourceMapEntry* pEntries, uint nEntries, 
        MCPStrTbl* pTbl, uint resID)
    {
        pTbl->id = (int)resID;
        MWResourceMapEntry* pE = FindResourceEntry(p, pEntries, nEntries, 1836282994, (int)resID);
        pTbl->hdr = LoadResource(p, pE, hFile, 1);
        MWResourceMapEntry* pE2 = FindResourceEntry(p, pEntries, nEntries, 1836282985, (int)resID);
        pTbl->data = LoadResource(p, pE2, hFile, 40);
        MWResourceMapEntry* pE3 = FindResourceEntry(p, pEntries, nEntries, 1836282988, (int)resID);
        pTbl->rinfo = LoadResource(p, pE3, hFile, 12);
        MWResourceMapEntry* pE4 = FindResourceEntry(p, pEntries, nEntries, 1836282990, (int)resID);
        pTbl->extra = LoadResource(p, pE4, hFile, 4);
    }

    /// <summary>
    /// Reports whether the map holds a resource for the target, keyed by the byte at offset 4 of
    /// pTargetInfo.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TargetResourceExists(CMCPType* p, ProjTargetInfo* pTargetInfo, CTargetInfo* pTarget)
    {
        bool result = false;
        // The byte is widened to int, so the id searched for always lies in 0–255.
        MWResourceMapEntry* pE = FindResourceEntry(p, 1836282992, (int)(*(byte*)((nint)pTargetInfo + 4)));
        void* pD = LoadResource(p, pE, p->hFile);
        if (pD != null)
        {
            result = true;
            // The data was loaded only to test for its presence, so it is released with free
            // straight away and never returned.
            free(pD);
        }
        return result;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool DefaultCheck(CMCPType* p)
    {
        // Always reports false.
        return false;
    }

    /// <summary>
    /// Reads the two string tables embedded in CMCPType at offsets 396 and 416, 20 bytes apart, and
    /// always returns true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ReadStringTables(CMCPType* p)
    {
        ReadStringTable(p, (MCPStrTbl*)((nint)p + 396));
        ReadStringTable(p, (MCPStrTbl*)((nint)p + 416));
        return true;
    }

    /// <summary>
    /// Converts nothing and always reports success.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool ConvertGroup(CMCPType* p, int** pLong, short sVersion, SConvertGroup* pGroup, int* pItems)
    {
        return true;
    }

    /// <summary>
    /// Builds a checked iterator at the first file-info pointer after confirming that first does
    /// not pass last.
    /// </summary>
    internal static std.FileInfoPtrIterator* FileInfoPtrVectorBegin(std.FileInfoPtrVector* p, std.FileInfoPtrIterator* result)
    {
        MCPFileInfo** ptr = *(MCPFileInfo***)((byte*)p + 4);
        *(void**)result = null;
        if (!(ptr <= *(void**)((byte*)p + 8)))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(MCPFileInfo***)((byte*)result + 4) = ptr;
        return result;
    }

    /// <summary>
    /// The end iterator points at the last pointer and checks the same ordering from the other
    /// side: first must not exceed last.
    /// </summary>
    internal static std.FileInfoPtrIterator* FileInfoPtrVectorEnd(std.FileInfoPtrVector* p, std.FileInfoPtrIterator* result)
    {
        MCPFileInfo** ptr = *(MCPFileInfo***)((byte*)p + 8);
        *(void**)result = null;
        if (!(*(void**)((byte*)p + 4) <= ptr))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(MCPFileInfo***)((byte*)result + 4) = ptr;
        return result;
    }

    internal static std.IntIterator* IntVectorBegin(std.IntVector* p, std.IntIterator* result)
    {
        int* ptr = *(int**)((byte*)p + 4);
        *(void**)result = null;
        if (!(ptr <= *(void**)((byte*)p + 8)))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(int**)((byte*)result + 4) = ptr;
        return result;
    }

    internal static std.IntIterator* IntVectorEnd(std.IntVector* p, std.IntIterator* result)
    {
        int* ptr = *(int**)((byte*)p + 8);
        *(void**)result = null;
        if (!(*(void**)((byte*)p + 4) <= ptr))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(int**)((byte*)result + 4) = ptr;
        return result;
    }

    /// <summary>
    /// Returns true when the vector has no buffer or when last minus first, shifted right by 2 to
    /// count 4-byte ints, is zero.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IntVectorEmpty(std.IntVector* p)
    {
        uint first = *(uint*)((byte*)p + 4);
        // A null first pointer is treated as empty before any subtraction, so a never-allocated
        // vector needs no further check.
        return first == 0u || ((*(int*)((byte*)p + 8) - (int)first) >> 2) == 0;
    }

    internal static std.MapEntryPtrIterator* MapEntryPtrVectorBegin(std.MapEntryPtrVector* p, std.MapEntryPtrIterator* result)
    {
        MWMapEntry** ptr = *(MWMapEntry***)((byte*)p + 4);
        *(void**)result = null;
        if (!(ptr <= *(void**)((byte*)p + 8)))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(MWMapEntry***)((byte*)result + 4) = ptr;
        return result;
    }

    internal static std.MapEntryPtrIterator* MapEntryPtrVectorEnd(std.MapEntryPtrVector* p, std.MapEntryPtrIterator* result)
    {
        MWMapEntry** ptr = *(MWMapEntry***)((byte*)p + 8);
        *(void**)result = null;
        if (!(*(void**)((byte*)p + 4) <= ptr))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(MWMapEntry***)((byte*)result + 4) = ptr;
        return result;
    }

    /// <summary>
    /// Nulls the first, last and end pointers, giving an empty vector with no buffer, which is the
    /// state TidyVector also leaves behind.
    /// </summary>
    internal static std.VectorA* ConstructVector(std.VectorA* p)
    {
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
        return p;
    }

    /// <summary>
    /// Frees the buffer if one exists and then nulls all three pointers, so calling it again, or on
    /// a fresh vector, frees nothing.
    /// </summary>
    internal static void TidyVector(std.VectorA* p)
    {
        uint num = *(uint*)((byte*)p + 4);
        // The buffer address is read as a 32-bit value and passed to delete only when it is
        // nonzero.
        if (num != 0u)
            delete(num);
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
    }

    internal static std.VectorB* ConstructVector(std.VectorB* p)
    {
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
        return p;
    }

    internal static void TidyVector(std.VectorB* p)
    {
        uint num = *(uint*)((byte*)p + 4);
        if (num != 0u)
            delete(num);
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
    }

    internal static std.VectorC* ConstructVector(std.VectorC* p)
    {
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
        return p;
    }

    internal static void TidyVector(std.VectorC* p)
    {
        uint num = *(uint*)((byte*)p + 4);
        if (num != 0u)
            delete(num);
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
    }

    internal static std.VectorD* ConstructVector(std.VectorD* p)
    {
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
        return p;
    }

    internal static void TidyVector(std.VectorD* p)
    {
        uint num = *(uint*)((byte*)p + 4);
        if (num != 0u)
            delete(num);
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
    }

    internal static std.VectorE* ConstructVector(std.VectorE* p)
    {
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
        return p;
    }

    internal static void TidyVector(std.VectorE* p)
    {
        uint num = *(uint*)((byte*)p + 4);
        if (num != 0u)
            delete(num);
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
    }

    internal static std.AccessPathVector* ConstructVector(std.AccessPathVector* p)
    {
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
        return p;
    }

    internal static void TidyVector(std.AccessPathVector* p)
    {
        uint num = *(uint*)((byte*)p + 4);
        if (num != 0u)
            delete(num);
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
    }

    /// <summary>
    /// Begin and end for the access-path vector follow the same checked-iterator pattern as the
    /// other vectors here.
    /// </summary>
    internal static std.AccessPathIterator* AccessPathVectorBegin(std.AccessPathVector* p, std.AccessPathIterator* result)
    {
        CAccessPath** ptr = *(CAccessPath***)((byte*)p + 4);
        *(void**)result = null;
        if (!(ptr <= *(void**)((byte*)p + 8)))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(CAccessPath***)((byte*)result + 4) = ptr;
        return result;
    }

    internal static std.AccessPathIterator* AccessPathVectorEnd(std.AccessPathVector* p, std.AccessPathIterator* result)
    {
        CAccessPath** ptr = *(CAccessPath***)((byte*)p + 8);
        *(void**)result = null;
        if (!(*(void**)((byte*)p + 4) <= ptr))
            _invalid_parameter_noinfo();
        *(void**)result = p;
        *(CAccessPath***)((byte*)result + 4) = ptr;
        return result;
    }

    internal static std.VectorF* ConstructVector(std.VectorF* p)
    {
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
        return p;
    }

    internal static void TidyVector(std.VectorF* p)
    {
        uint num = *(uint*)((byte*)p + 4);
        if (num != 0u)
            delete(num);
        *(void**)((byte*)p + 4) = null;
        *(void**)((byte*)p + 8) = null;
        *(void**)((byte*)p + 12) = null;
    }

    /// <summary>
    /// Tells whether two iterators point at different elements; both must come from the same
    /// non-null container.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsDiffer(std.IteratorA* p, std.IteratorA* _Right)
    {
        uint num = *(uint*)p;
        // A null or mismatched container calls the invalid-parameter handler before the positions
        // are compared.
        if (num == 0u || (int)num != *(int*)_Right)
            _invalid_parameter_noinfo();
        // Only the element pointers at byte 4 are compared, so two iterators at the same position
        // in one container count as equal.
        return *(int*)((byte*)p + 4) != *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsDiffer(std.IteratorB* p, std.IteratorB* _Right)
    {
        uint num = *(uint*)p;
        if (num == 0u || (int)num != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)p + 4) != *(int*)((byte*)_Right + 4);
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IteratorsDiffer(std.IteratorC* p, std.IteratorC* _Right)
    {
        uint num = *(uint*)p;
        if (num == 0u || (int)num != *(int*)_Right)
            _invalid_parameter_noinfo();
        return *(int*)((byte*)p + 4) != *(int*)((byte*)_Right + 4);
    }
}
