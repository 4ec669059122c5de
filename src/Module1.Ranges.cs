/*
 * Helpers for vectors of 4-byte elements (object pointers and ints) and for ranges of 28-byte
 * std.NarrowString elements: checked iterators, max-size limits, fixed-size string copies, and
 * fill, copy, move and destroy loops. Ranges are half-open [_First, _Last), and element counts
 * come from byte distances, shifted right by 2 for 4-byte elements or divided by 28 for strings.
 * Pointer and int ranges are copied in bulk with memmove_s, which allows the source and
 * destination to overlap. NarrowString ranges are handled one element at a time through
 * AssignString, swap and DestroyString. The pointer DestroyRange overloads do nothing, so the
 * objects the pointers refer to are left alone.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

internal partial class Module1
{
	/// <summary>
	/// Binds an iterator to a container by storing the container address at offset 0 and the
	/// element address at offset 4. The container's words at offsets 4 and 8 act as the lower and
	/// upper bounds for _Ptr.
	/// </summary>
	internal static unsafe std.ProjectFilePtrIterator* ProjectFilePtrIteratorConstruct(std.ProjectFilePtrIterator* p, CProjectFile** _Ptr, std._Container_base* _Pvector)
	{
		*(int*)p = 0;
		// A null container, or a _Ptr below the lower bound or above the upper bound, is reported.
		// _Ptr equal to the upper bound passes, so a one-past-the-end iterator is allowed. For
		// example, with bounds 0x1000 and 0x1010, 0x1010 passes and 0x1014 is reported.
		if (_Pvector == null || _Ptr < *(void**)((byte*)_Pvector + 4) || *(void**)((byte*)_Pvector + 8) < _Ptr)
		{
			// Reporting happens before the fields are written. The first word was already zeroed,
			// so the iterator is never left holding stale data from earlier use.
			_invalid_parameter_noinfo();
		}
		*(void**)p = _Pvector;
		*(void**)((byte*)p + 4) = _Ptr;
		// Returns p so the caller can use the freshly constructed iterator straight away.
		return p;
	}

	/// <summary>
	/// Returns how many elements p is past _Right. Both iterators must be bound, with a nonzero
	/// first word, to the same container, or the mismatch is reported.
	/// </summary>
	internal static unsafe int ProjectFilePtrIteratorDifference(std.ProjectFilePtrIterator* p, std.ProjectFilePtrIterator* _Right)
	{
		// Only p's container word is tested for zero; _Right passes this check only if its
		// container word equals p's.
		if (*(uint*)p == 0U || *(int*)p != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// The byte distance is shifted right by 2 to count 4-byte pointers. For example, p at
		// 0x1010 and _Right at 0x1000 give 16 bytes and a result of 4. The shift is on a signed
		// int, so if p is before _Right the result is negative.
		return (*(int*)((byte*)p + 4) - *(int*)((byte*)_Right + 4)) >> 2;
	}

	/// <summary>
	/// Same layout and bound check as ProjectFilePtrIteratorConstruct, for a vector of CSubProject
	/// pointers.
	/// </summary>
	internal static unsafe std.SubProjectPtrIterator* SubProjectPtrIteratorConstruct(std.SubProjectPtrIterator* p, CSubProject** _Ptr, std._Container_base* _Pvector)
	{
		*(int*)p = 0;
		// Bounds come from the container words at offsets 4 and 8, with the upper bound itself
		// allowed.
		if (_Pvector == null || _Ptr < *(void**)((byte*)_Pvector + 4) || *(void**)((byte*)_Pvector + 8) < _Ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(void**)p = _Pvector;
		*(void**)((byte*)p + 4) = _Ptr;
		return p;
	}

	/// <summary>
	/// Signed element distance between two CSubProject iterators on the same container.
	/// </summary>
	internal static unsafe int SubProjectPtrIteratorDifference(std.SubProjectPtrIterator* p, std.SubProjectPtrIterator* _Right)
	{
		if (*(uint*)p == 0U || *(int*)p != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// The byte difference divided by 4; for example, 12 bytes give 3.
		return (*(int*)((byte*)p + 4) - *(int*)((byte*)_Right + 4)) >> 2;
	}

	/// <summary>
	/// Same layout and bound check as ProjectFilePtrIteratorConstruct, for a vector of
	/// CProjectGroup pointers.
	/// </summary>
	internal static unsafe std.ProjectGroupPtrIterator* ProjectGroupPtrIteratorConstruct(std.ProjectGroupPtrIterator* p, CProjectGroup** _Ptr, std._Container_base* _Pvector)
	{
		*(int*)p = 0;
		// A null container or an out-of-bounds _Ptr is reported before the iterator's fields are
		// set.
		if (_Pvector == null || _Ptr < *(void**)((byte*)_Pvector + 4) || *(void**)((byte*)_Pvector + 8) < _Ptr)
		{
			_invalid_parameter_noinfo();
		}
		*(void**)p = _Pvector;
		*(void**)((byte*)p + 4) = _Ptr;
		return p;
	}

	/// <summary>
	/// Signed element distance between two CProjectGroup iterators; unbound or mismatched iterators
	/// are reported.
	/// </summary>
	internal static unsafe int ProjectGroupPtrIteratorDifference(std.ProjectGroupPtrIterator* p, std.ProjectGroupPtrIterator* _Right)
	{
		if (*(uint*)p == 0U || *(int*)p != *(int*)_Right)
		{
			_invalid_parameter_noinfo();
		}
		// Pointer elements are 4 bytes, hence the shift by 2.
		return (*(int*)((byte*)p + 4) - *(int*)((byte*)_Right + 4)) >> 2;
	}

	/// <summary>
	/// Zeroes the first word, leaving the iterator base tied to no container, and returns p. The
	/// overloads below do the same for the other base types.
	/// </summary>
	internal static unsafe std.IteratorBaseA* IteratorBaseConstruct(std.IteratorBaseA* p)
	{
		*(int*)p = 0;
		return p;
	}

	internal static unsafe std.IteratorBaseB* IteratorBaseConstruct(std.IteratorBaseB* p)
	{
		*(int*)p = 0;
		return p;
	}

	internal static unsafe std.IteratorBaseC* IteratorBaseConstruct(std.IteratorBaseC* p)
	{
		*(int*)p = 0;
		return p;
	}

	internal static unsafe std.IteratorBaseD* IteratorBaseConstruct(std.IteratorBaseD* p)
	{
		*(int*)p = 0;
		return p;
	}

	internal static unsafe std.IteratorBaseE* IteratorBaseConstruct(std.IteratorBaseE* p)
	{
		*(int*)p = 0;
		return p;
	}

	internal static unsafe std.IteratorBaseF* IteratorBaseConstruct(std.IteratorBaseF* p)
	{
		*(int*)p = 0;
		return p;
	}

	/// <summary>
	/// The last of the identical zeroing overloads; only the pointer type differs.
	/// </summary>
	internal static unsafe std.IteratorBaseG* IteratorBaseConstruct(std.IteratorBaseG* p)
	{
		*(int*)p = 0;
		return p;
	}

	/// <summary>
	/// Largest element count for a vector of CTargetInfo pointers; the allocator argument is not
	/// consulted.
	/// </summary>
	internal static unsafe uint TargetInfoPtrAllocatorMaxSize(std.TargetInfoPtrAllocator* p)
	{
		// 1073741823 × 4 = 4294967292, the largest multiple of 4 that fits in a uint, so a byte
		// count for this many 4-byte elements does not wrap.
		return 1073741823U;
	}

	/// <summary>
	/// Largest element count for a vector of 28-byte NarrowString elements; the allocator argument
	/// is not consulted.
	/// </summary>
	internal static unsafe uint NarrowStringAllocatorMaxSize(std.NarrowStringAllocator* p)
	{
		// 153391689 × 28 = 4294967292, which still fits in a uint, whereas one more element would
		// exceed it.
		return 153391689U;
	}

	/// <summary>
	/// Copies a null-terminated 16-bit string into a path buffer with the secure CRT copy. It
	/// returns 0 on success and a nonzero error code otherwise.
	/// </summary>
	internal static unsafe int CopyWidePath(Buffers.WidePathBuffer* _Dest, ushort* _Source)
	{
		// 260 is the capacity in 16-bit units, so the source and its terminator must fit within
		// 260 characters.
		return wcscpy_s((ushort*)_Dest, 260U, _Source);
	}

	/// <summary>
	/// Copies at most _Count bytes of _Source into a 256-byte buffer and null-terminates the
	/// result. It returns 0 on success and a nonzero error code if the copy does not fit.
	/// </summary>
	internal static unsafe int CopyAnsi(Buffers.AnsiBuffer* _Dest, sbyte* _Source, uint _Count)
	{
		// The destination size passed is 256 bytes, so _Count, or the source length if shorter,
		// must stay below 256 to leave room for the terminator.
		return strncpy_s((sbyte*)_Dest, 256U, _Source, _Count);
	}

	/// <summary>
	/// Like the 256-byte overload, the return is 0 on success and a nonzero error code on failure.
	/// </summary>
	internal static unsafe int CopyAnsi(Buffers.AnsiPathBuffer* _Dest, sbyte* _Source, uint _Count)
	{
		// Same as the AnsiBuffer overload, but the destination holds 260 bytes.
		return strncpy_s((sbyte*)_Dest, 260U, _Source, _Count);
	}

	/// <summary>
	/// Writes the pointer held in *_Val into _Count consecutive slots starting at _First. The slots
	/// are assigned directly, and the allocator is not used.
	/// </summary>
	internal static unsafe void UninitFillN(CMCPType.MCPFileInfo** _First, uint _Count, CMCPType.MCPFileInfo** _Val, std.FileInfoPtrAllocator* _Al)
	{
		uint num = _Count;
		CMCPType.MCPFileInfo** ptr = _First;
		// A count of 0 skips the loop, so nothing is written and _First is never dereferenced.
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				// Steps one 4-byte element. For example, _Count 3 from 0x2000 writes 0x2000,
				// 0x2004 and 0x2008.
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Copies the ints in [_First, _Last) to _Dest and returns the end of the copied block in the
	/// destination.
	/// </summary>
	internal static unsafe int* Copy(int* _First, int* _Last, int* _Dest)
	{
		// The byte distance is turned into an element count; 20 bytes give 5 ints.
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		// The result is computed before copying. With _Dest at 0x3000 and 5 ints it is 0x3014.
		int* result = (int*)((byte*)_Dest + num2);
		// An empty range, or a _Last before _First, makes num at most 0, and nothing is copied.
		if (0 < num)
		{
			// The destination size passed equals the byte count, so memmove_s never refuses for
			// lack of room. Because memmove_s tolerates overlap, _Dest may lie inside the source
			// range.
			memmove_s((void*)_Dest, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Int version of the counted fill: _Count copies of *_Val from _First on, with nothing written
	/// when _Count is 0.
	/// </summary>
	internal static unsafe void UninitFillN(int* _First, uint _Count, int* _Val, std.IntAllocator* _Al)
	{
		uint num = _Count;
		int* ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of MWMapEntry pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CMCPType.MWMapEntry** _First, uint _Count, CMCPType.MWMapEntry** _Val, std.MapEntryPtrAllocator* _Al)
	{
		uint num = _Count;
		CMCPType.MWMapEntry** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of CTargetInfo pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CTargetInfo** _First, uint _Count, CTargetInfo** _Val, std.TargetInfoPtrAllocator* _Al)
	{
		uint num = _Count;
		CTargetInfo** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of CSourceTree pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CSourceTree** _First, uint _Count, CSourceTree** _Val, std.SourceTreePtrAllocator* _Al)
	{
		uint num = _Count;
		CSourceTree** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of CTargetFile pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CTargetFile** _First, uint _Count, CTargetFile** _Val, std.TargetFilePtrAllocator* _Al)
	{
		uint num = _Count;
		CTargetFile** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of CProjectFile pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CProjectFile** _First, uint _Count, CProjectFile** _Val, std.ProjectFilePtrAllocator* _Al)
	{
		uint num = _Count;
		CProjectFile** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of CSubProject pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CSubProject** _First, uint _Count, CSubProject** _Val, std.SubProjectPtrAllocator* _Al)
	{
		uint num = _Count;
		CSubProject** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of CAccessPath pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CAccessPath** _First, uint _Count, CAccessPath** _Val, std.AccessPathPtrAllocator* _Al)
	{
		uint num = _Count;
		CAccessPath** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Counted fill of CProjectGroup pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CProjectGroup** _First, uint _Count, CProjectGroup** _Val, std.ProjectGroupPtrAllocator* _Al)
	{
		uint num = _Count;
		CProjectGroup** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Copies the pointers in [_First, _Last) into the storage at _Ptr and returns one past the
	/// last slot written. The vector argument p is not consulted.
	/// </summary>
	internal unsafe static CMCPType.SSaveEntry** VectorUninitCopy(std.SaveEntryPtrVector* p, CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, CMCPType.SSaveEntry** _Ptr)
	{
		// The element count is taken from the byte distance; 16 bytes give 4 pointers.
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		// _Ptr plus the byte count, done as 32-bit unsigned addition. For example, _Ptr 0x4000
		// with 4 elements gives 0x4010.
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			// This is a raw bit copy, which is correct for pointer elements because copying a
			// pointer needs no per-element action.
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CMCPType.SSaveEntry**)result;
	}

	/// <summary>
	/// Assigns the pointer in *_Val to every slot of [_First, _Last). Equal bounds write nothing.
	/// </summary>
	internal static unsafe void FillUnchecked(CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, CMCPType.SSaveEntry** _Val)
	{
		CMCPType.SSaveEntry** ptr = _First;
		// The loop stops on equality, so _Last must be reached exactly by 4-byte steps from
		// _First.
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				// Advances one pointer slot; _Last itself is never written.
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies [_First, _Last) so that the block ends at _Dest, and returns the block's new start.
	/// </summary>
	internal static unsafe CMCPType.SSaveEntry** CopyBackward(CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, CMCPType.SSaveEntry** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		// The destination start is _Dest minus the byte count. For example, _First 0x100, _Last
		// 0x10C and _Dest 0x110 give 3 elements, 12 bytes and a start of 0x104.
		CMCPType.SSaveEntry** result = (CMCPType.SSaveEntry**)((byte*)_Dest - num2);
		if (0 < num)
		{
			// In that example the source and destination overlap by 8 bytes; memmove_s still moves
			// all 12 bytes correctly, which allows a right shift within one buffer.
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Counted fill of SSaveEntry pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CMCPType.SSaveEntry** _First, uint _Count, CMCPType.SSaveEntry** _Val, std.SaveEntryPtrAllocator* _Al)
	{
		uint num = _Count;
		CMCPType.SSaveEntry** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Same bulk copy as the SSaveEntry version, for NameLookup pointers; it returns _Ptr advanced
	/// by the copied byte count.
	/// </summary>
	internal unsafe static CMCPType.NameLookup** VectorUninitCopy(std.NameLookupPtrVector* p, CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, CMCPType.NameLookup** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CMCPType.NameLookup**)result;
	}

	/// <summary>
	/// Assigns *_Val to each NameLookup slot in [_First, _Last); an empty range writes nothing.
	/// </summary>
	internal static unsafe void FillUnchecked(CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, CMCPType.NameLookup** _Val)
	{
		CMCPType.NameLookup** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies NameLookup pointers so that they end at _Dest, and returns the start of the
	/// destination block; overlap is handled by memmove_s.
	/// </summary>
	internal static unsafe CMCPType.NameLookup** CopyBackward(CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, CMCPType.NameLookup** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CMCPType.NameLookup** result = (CMCPType.NameLookup**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Counted fill of NameLookup pointers; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CMCPType.NameLookup** _First, uint _Count, CMCPType.NameLookup** _Val, std.NameLookupPtrAllocator* _Al)
	{
		uint num = _Count;
		CMCPType.NameLookup** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Bulk copy of MCPFileInfo pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CMCPType.MCPFileInfo** VectorUninitCopy(std.FileInfoPtrVector* p, CMCPType.MCPFileInfo** _First, CMCPType.MCPFileInfo** _Last, CMCPType.MCPFileInfo** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CMCPType.MCPFileInfo**)result;
	}

	/// <summary>
	/// Assigns *_Val to each MCPFileInfo slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CMCPType.MCPFileInfo** _First, CMCPType.MCPFileInfo** _Last, CMCPType.MCPFileInfo** _Val)
	{
		CMCPType.MCPFileInfo** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies MCPFileInfo pointers so that they end at _Dest, and returns where the block now
	/// starts.
	/// </summary>
	internal static unsafe CMCPType.MCPFileInfo** CopyBackward(CMCPType.MCPFileInfo** _First, CMCPType.MCPFileInfo** _Last, CMCPType.MCPFileInfo** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CMCPType.MCPFileInfo** result = (CMCPType.MCPFileInfo**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Int version of the bulk copy into storage at _Ptr, with the count from the byte distance
	/// divided by 4.
	/// </summary>
	internal unsafe static int* VectorUninitCopy(std.IntVector* p, int* _First, int* _Last, int* _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (int*)result;
	}

	/// <summary>
	/// Int range fill: *_Val is read and stored into each element until _Last.
	/// </summary>
	internal static unsafe void FillUnchecked(int* _First, int* _Last, int* _Val)
	{
		int* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*ptr = *_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Int version of the copy that ends at _Dest; for example, 2 ints with _Dest 0x208 land at
	/// 0x200.
	/// </summary>
	internal static unsafe int* CopyBackward(int* _First, int* _Last, int* _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		int* result = (int*)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Bulk copy of MWMapEntry pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CMCPType.MWMapEntry** VectorUninitCopy(std.MapEntryPtrVector* p, CMCPType.MWMapEntry** _First, CMCPType.MWMapEntry** _Last, CMCPType.MWMapEntry** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CMCPType.MWMapEntry**)result;
	}

	/// <summary>
	/// Assigns *_Val to each MWMapEntry slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CMCPType.MWMapEntry** _First, CMCPType.MWMapEntry** _Last, CMCPType.MWMapEntry** _Val)
	{
		CMCPType.MWMapEntry** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies MWMapEntry pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CMCPType.MWMapEntry** CopyBackward(CMCPType.MWMapEntry** _First, CMCPType.MWMapEntry** _Last, CMCPType.MWMapEntry** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CMCPType.MWMapEntry** result = (CMCPType.MWMapEntry**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Bulk copy of CTargetInfo pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CTargetInfo** VectorUninitCopy(std.TargetInfoPtrVector* p, CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CTargetInfo**)result;
	}

	/// <summary>
	/// Assigns *_Val to each CTargetInfo slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Val)
	{
		CTargetInfo** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies CTargetInfo pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CTargetInfo** CopyBackward(CTargetInfo** _First, CTargetInfo** _Last, CTargetInfo** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CTargetInfo** result = (CTargetInfo**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Each 28-byte element is assigned from *_Val through AssignString, one at a time, instead of
	/// having raw bits copied as the pointer fills do.
	/// </summary>
	internal static unsafe void FillUnchecked(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowString* _Val)
	{
		// The walk relies on _Last being a whole number of 28-byte steps from _First.
		std.NarrowString* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				// Each element receives its own assignment of *_Val from AssignString.
				AssignString(ptr, _Val);
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Moves the 28-byte elements of [_First, _Last) so that the block ends at _Dest, and returns
	/// the block's new start.
	/// </summary>
	internal static unsafe std.NarrowString* MoveBackward(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowString* _Dest)
	{
		// The element count is the byte distance divided by 28. For example, _First 0x100, _Last
		// 0x138 and _Dest 0x154 give 2 elements and a start of 0x154 − 56 = 0x11C.
		std.NarrowString* ptr = (std.NarrowString*)((byte*)_Dest - (byte*)(((int)((byte*)_Last - (byte*)_First) / 28) * 28));
		std.NarrowString* ptr2 = _Last;
		if (_First != _Last)
		{
			// num is the fixed byte offset from each source element to its destination slot; in
			// the example it is 0x1C, one element.
			nint num = (nint)((byte*)_Dest - (byte*)_Last);
			do
			{
				// The walk runs back to front from _Last. In the example, 0x11C pairs with 0x138
				// first, then 0x100 pairs with 0x11C, so a source element is handled before the
				// slot it occupies becomes a destination.
				ptr2 = &ptr2[-1];
				// Each 28-byte element is copied through swap rather than moved as raw bytes.
				swap((std.NarrowString*)((byte*)ptr2 + num), ptr2);
			}
			while (ptr2 != _First);
		}
		// The start is returned even when the range is empty; it then equals _Dest.
		return ptr;
	}

	/// <summary>
	/// Does nothing: a range of CSourceTree pointers needs no per-element teardown here, and the
	/// objects they point to are not touched.
	/// </summary>
	internal static unsafe void DestroyRange(CSourceTree** _First, CSourceTree** _Last, std.SourceTreePtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Bulk copy of CSourceTree pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CSourceTree** VectorUninitCopy(std.SourceTreePtrVector* p, CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CSourceTree**)result;
	}

	/// <summary>
	/// Assigns *_Val to each CSourceTree slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Val)
	{
		CSourceTree** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies CSourceTree pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CSourceTree** CopyBackward(CSourceTree** _First, CSourceTree** _Last, CSourceTree** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CSourceTree** result = (CSourceTree**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Does nothing for CTargetFile pointers; the objects they point to are not touched.
	/// </summary>
	internal static unsafe void DestroyRange(CTargetFile** _First, CTargetFile** _Last, std.TargetFilePtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Bulk copy of CTargetFile pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CTargetFile** VectorUninitCopy(std.TargetFilePtrVector* p, CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CTargetFile**)result;
	}

	/// <summary>
	/// Assigns *_Val to each CTargetFile slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Val)
	{
		CTargetFile** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies CTargetFile pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CTargetFile** CopyBackward(CTargetFile** _First, CTargetFile** _Last, CTargetFile** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CTargetFile** result = (CTargetFile**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Does nothing for CProjectFile pointers; the objects they point to are not touched.
	/// </summary>
	internal static unsafe void DestroyRange(CProjectFile** _First, CProjectFile** _Last, std.ProjectFilePtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Bulk copy of CProjectFile pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CProjectFile** VectorUninitCopy(std.ProjectFilePtrVector* p, CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CProjectFile**)result;
	}

	/// <summary>
	/// Assigns *_Val to each CProjectFile slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Val)
	{
		CProjectFile** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies CProjectFile pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CProjectFile** CopyBackward(CProjectFile** _First, CProjectFile** _Last, CProjectFile** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CProjectFile** result = (CProjectFile**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Does nothing for CSubTarget pointers.
	/// </summary>
	internal static unsafe void DestroyRange(CSubTarget** _First, CSubTarget** _Last, std.SubTargetPtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Does nothing for CSubProject pointers; the objects they point to are not touched.
	/// </summary>
	internal static unsafe void DestroyRange(CSubProject** _First, CSubProject** _Last, std.SubProjectPtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Bulk copy of CSubProject pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CSubProject** VectorUninitCopy(std.SubProjectPtrVector* p, CSubProject** _First, CSubProject** _Last, CSubProject** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CSubProject**)result;
	}

	/// <summary>
	/// Assigns *_Val to each CSubProject slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CSubProject** _First, CSubProject** _Last, CSubProject** _Val)
	{
		CSubProject** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies CSubProject pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CSubProject** CopyBackward(CSubProject** _First, CSubProject** _Last, CSubProject** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CSubProject** result = (CSubProject**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Does nothing for CAccessPath pointers.
	/// </summary>
	internal static unsafe void DestroyRange(CAccessPath** _First, CAccessPath** _Last, std.AccessPathPtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Bulk copy of CAccessPath pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CAccessPath** VectorUninitCopy(std.AccessPathVector* p, CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CAccessPath**)result;
	}

	/// <summary>
	/// Assigns *_Val to each CAccessPath slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Val)
	{
		CAccessPath** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies CAccessPath pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CAccessPath** CopyBackward(CAccessPath** _First, CAccessPath** _Last, CAccessPath** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CAccessPath** result = (CAccessPath**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Does nothing for CProjectGroup pointers.
	/// </summary>
	internal static unsafe void DestroyRange(CProjectGroup** _First, CProjectGroup** _Last, std.ProjectGroupPtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Bulk copy of CProjectGroup pointers to _Ptr; it returns the slot after the last one written.
	/// </summary>
	internal unsafe static CProjectGroup** VectorUninitCopy(std.ProjectGroupPtrVector* p, CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Ptr)
	{
		uint num = (uint)((int)((byte*)_Last - (byte*)_First) >> 2);
		uint num2 = num * 4U;
		void* result = (void*)(num2 + (uint)_Ptr);
		if (0U < num)
		{
			memmove_s((void*)_Ptr, num2, (void*)_First, num2);
		}
		return (CProjectGroup**)result;
	}

	/// <summary>
	/// Assigns *_Val to each CProjectGroup slot in [_First, _Last).
	/// </summary>
	internal static unsafe void FillUnchecked(CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Val)
	{
		CProjectGroup** ptr = _First;
		if (_First != _Last)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Copies CProjectGroup pointers so that they end at _Dest, and returns the destination start.
	/// </summary>
	internal static unsafe CProjectGroup** CopyBackward(CProjectGroup** _First, CProjectGroup** _Last, CProjectGroup** _Dest)
	{
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		CProjectGroup** result = (CProjectGroup**)((byte*)_Dest - num2);
		if (0 < num)
		{
			memmove_s((void*)result, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Does nothing for SSaveEntry pointers.
	/// </summary>
	internal static unsafe void DestroyRange(CMCPType.SSaveEntry** _First, CMCPType.SSaveEntry** _Last, std.SaveEntryPtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Does nothing for NameLookup pointers.
	/// </summary>
	internal static unsafe void DestroyRange(CMCPType.NameLookup** _First, CMCPType.NameLookup** _Last, std.NameLookupPtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Does nothing for CTargetInfo pointers.
	/// </summary>
	internal static unsafe void DestroyRange(CTargetInfo** _First, CTargetInfo** _Last, std.TargetInfoPtrAllocator* _Al)
	{
	}

	/// <summary>
	/// Unlike the pointer ranges, each std.NarrowString element has DestroyString run on it, one by
	/// one from _First up to _Last.
	/// </summary>
	internal static unsafe void DestroyRange(std.NarrowString* _First, std.NarrowString* _Last, std.NarrowStringAllocator* _Al)
	{
		// Equal bounds skip the loop, so an empty range destroys nothing.
		std.NarrowString* ptr = _First;
		if (_First != _Last)
		{
			do
			{
				// Elements are destroyed in place; their storage is not released here.
				DestroyString(ptr);
				ptr = &ptr[1];
			}
			while (ptr != _Last);
		}
	}

	/// <summary>
	/// Same fill as the four-argument UninitFillN. The tag parameters only pick this overload and are never read.
	/// </summary>
	internal unsafe static void UninitFillN(CMCPType.MCPFileInfo** _First, uint _Count, CMCPType.MCPFileInfo** _Val, std.FileInfoPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
	{
		// A zero count writes nothing; otherwise each of the _Count slots gets the pointer read
		// from *_Val.
		uint num = _Count;
		CMCPType.MCPFileInfo** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// Returns the int pointer stored at _It, which is one level of indirection removed.
	/// </summary>
	internal static unsafe int* ValueOf(int** _It)
	{
		return *_It;
	}

	/// <summary>
	/// Returns the caller's tag storage unchanged; the result depends only on the overload chosen
	/// by the argument types.
	/// </summary>
	internal unsafe static std.random_access_iterator_tag* IterCategory(std.random_access_iterator_tag* p, int** first, int** last)
	{
		return p;
	}

	/// <summary>
	/// Same copy as the three-argument Copy, with unread tag parameters.
	/// </summary>
	internal static unsafe int* Copy(int* _First, int* _Last, int* _Dest, std.random_access_iterator_tag iteratorCategory, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
	{
		// As in the shorter overload, an empty or reversed range copies nothing and the end of the
		// destination block is returned.
		int num = (int)((byte*)_Last - (byte*)_First) >> 2;
		int num2 = num * 4;
		int* result = (int*)((byte*)_Dest + num2);
		if (0 < num)
		{
			memmove_s((void*)_Dest, (uint)num2, (void*)_First, (uint)num2);
		}
		return result;
	}

	/// <summary>
	/// Int counted fill taking the scalar and checked tags; it writes _Count copies of *_Val.
	/// </summary>
	internal static unsafe void UninitFillN(int* _First, uint _Count, int* _Val, std.IntAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
	{
		uint num = _Count;
		int* ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*ptr = *_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// MWMapEntry counted fill taking the scalar and checked tags.
	/// </summary>
	internal static unsafe void UninitFillN(CMCPType.MWMapEntry** _First, uint _Count, CMCPType.MWMapEntry** _Val, std.MapEntryPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
	{
		uint num = _Count;
		CMCPType.MWMapEntry** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// CTargetInfo pointer slots get the scalar tag, which matches the category parameter of the
	/// six-argument UninitFillN overloads.
	/// </summary>
	internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CTargetInfo*** first, CTargetInfo*** dest)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// CTargetInfo counted fill taking the scalar and checked tags; a zero count writes nothing.
	/// </summary>
	internal static unsafe void UninitFillN(CTargetInfo** _First, uint _Count, CTargetInfo** _Val, std.TargetInfoPtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
	{
		uint num = _Count;
		CTargetInfo** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}

	/// <summary>
	/// std.NarrowString gets the nonscalar tag, so its ranges are handled element by element, as
	/// FillUnchecked, MoveBackward and DestroyRange do.
	/// </summary>
	internal static unsafe std._Nonscalar_ptr_iterator_tag PtrCategory(std.NarrowString** to, std.NarrowString** from)
	{
		// A default value is enough, because callers use only the returned tag's type to choose an
		// overload.
		return default(std._Nonscalar_ptr_iterator_tag);
	}

	/// <summary>
	/// CSourceTree pointer slots get the scalar tag, like the other pointer types.
	/// </summary>
	internal static unsafe std._Scalar_ptr_iterator_tag PtrCategory(CSourceTree*** first, CSourceTree*** dest)
	{
		return default(std._Scalar_ptr_iterator_tag);
	}

	/// <summary>
	/// CSourceTree counted fill taking the scalar and checked tags; it writes *_Val into _Count
	/// slots from _First on, and nothing when _Count is 0.
	/// </summary>
	internal unsafe static void UninitFillN(CSourceTree** _First, uint _Count, CSourceTree** _Val, std.SourceTreePtrAllocator* allocator, std._Scalar_ptr_iterator_tag category, std._Range_checked_iterator_tag rangeChecked)
	{
		uint num = _Count;
		CSourceTree** ptr = _First;
		if (0U < _Count)
		{
			do
			{
				*(void**)ptr = *(void**)_Val;
				num -= 1U;
				ptr = &ptr[1];
			}
			while (0U < num);
		}
	}
}
