using System.Runtime.InteropServices;

// The C++ library's types as Module1 sees them, laid out for 4-byte pointers. Module1 reaches
// most of them by offset, so those carry only their size and no field.
namespace std
{
    /// <summary>
    /// Strings: 28 bytes, whose inside only the native side reads. NarrowString and StringEntry
    /// are narrow, WideString and NameString wide (16-bit characters); NameString names a resource.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct NarrowString { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct WideString { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct StringEntry { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct NameString { }

    /// <summary>
    /// Vectors: 16 bytes. The proxy at 0, then first (4), last (8) and the end of the storage (12).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct IntVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct MapEntryPtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct StringVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct FileInfoPtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorA { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorB { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorC { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorD { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorE { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct VectorF { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct AccessPathVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct TargetInfoPtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NarrowStringVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct SourceTreePtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct TargetFilePtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ProjectFilePtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct SubTargetPtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct SubProjectPtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ProjectGroupPtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct SaveEntryPtrVector { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NameLookupPtrVector { }

    /// <summary>
    /// Checked iterators: 8 bytes, the container at 0 and the element pointer at 4.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StringConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct FileInfoPtrIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct MapEntryPtrIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct AccessPathIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IteratorA { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IteratorB { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IteratorC { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProjectFilePtrIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SubProjectPtrIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProjectGroupPtrIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IteratorD { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IteratorE { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TargetFilePtrIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IteratorF { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SubTargetPtrIterator { }

    /// <summary>
    /// Iterator bases: 4 bytes, the container pointer alone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBaseA { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBaseB { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBaseC { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBaseD { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBaseE { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBaseF { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBaseG { }

    /// <summary>
    /// Allocators hold no state, the tags only pick an overload, and the rest are met only in
    /// imports that nothing here calls.
    /// </summary>
    internal struct IntAllocator { }
    internal struct MapEntryPtrAllocator { }
    internal struct StringAllocator { }
    internal struct FileInfoPtrAllocator { }
    internal struct TargetInfoPtrAllocator { }
    internal struct NarrowStringAllocator { }
    internal struct SourceTreePtrAllocator { }
    internal struct TargetFilePtrAllocator { }
    internal struct ProjectFilePtrAllocator { }
    internal struct SubTargetPtrAllocator { }
    internal struct SubProjectPtrAllocator { }
    internal struct AccessPathPtrAllocator { }
    internal struct ProjectGroupPtrAllocator { }
    internal struct SaveEntryPtrAllocator { }
    internal struct NameLookupPtrAllocator { }
    internal struct TargetInfoPtrReboundAllocator { }
    internal struct NarrowStringReboundAllocator { }
    internal struct _Container_base { }
    internal struct _Nonscalar_ptr_iterator_tag { }
    internal struct _Scalar_ptr_iterator_tag { }
    internal struct _Range_checked_iterator_tag { }
    internal struct _Swap_move_tag { }
    internal struct _Undefined_move_tag { }
    internal struct _Unchanged_checked_iterator_base_type_tag { }
    internal struct forward_iterator_tag { }
    internal struct random_access_iterator_tag { }
    internal struct am { }
    internal struct FileStream { }
    internal struct ar { }
    internal struct ba { }
    internal struct bo { }
    internal struct bq { }
    internal struct ios_base { }
    internal struct exception { }
}

// Fixed text buffers, sized in elements: wide ones hold 16-bit characters.
namespace Buffers
{
    /// <summary>260 wide characters.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 520)] internal struct WidePathBuffer { }

    /// <summary>520 wide characters.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 1040)] internal struct WideTextBuffer { }

    /// <summary>520 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 520)] internal struct AnsiTextBuffer { }

    /// <summary>256 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 256)] internal struct AnsiBuffer { }

    /// <summary>260 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 260)] internal struct AnsiPathBuffer { }
}

/// <summary>
/// The open project file: 436 bytes, with two string tables at 396 and 416 that Module1 reaches
/// by offset.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 436)]
internal unsafe struct CMCPType
{
    /// <summary>The resource map: nResources records of 24 bytes.</summary>
    internal MWResourceMapEntry* pResMap;

    internal uint nResources;

    /// <summary>The handle of the open file that the map points into.</summary>
    internal void* hFile;

    /// <summary>A vector of NameLookup*: the resource names and their name ids.</summary>
    internal std.NameLookupPtrVector nameLookups;

    /// <summary>
    /// A loaded resource: the count of loaded elements at 0, then its data.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 12)]
    internal struct MCPRes
    {
        [FieldOffset(4)] internal void* pData;
        [FieldOffset(8)] internal byte bChanged;
    }

    internal struct MCPFileInfo
    {
        internal int* pCachedLineOffsets;
    }

    /// <summary>A map entry with either raw data or an MCPRes.</summary>
    internal struct MWMapEntry
    {
        internal MWResourceMapEntry* pEntry;
        internal void* pData;
        internal MCPRes* pRes;
    }

    /// <summary>
    /// One record of the file's resource map, 24 bytes: where the resource's data lies in the
    /// file, and how many bytes it takes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    internal struct MWResourceMapEntry
    {
        internal int type;
        internal uint id;
        internal uint nameID;
        internal uint offset;
        internal uint length;
    }

    internal struct SSaveEntry
    {
        internal MWResourceMapEntry* pOld;
        internal MWResourceMapEntry* pNew;
    }

    internal struct SAddedString
    {
        internal uint dwID;
        internal uint dwID2;
        internal sbyte* pStr;
    }

    /// <summary>
    /// A string table, 20 bytes: its id and its four parts, each loaded from its own resource type.
    /// </summary>
    internal struct MCPStrTbl
    {
        internal int id;
        internal MCPRes* hdr;
        internal MCPRes* data;
        internal MCPRes* rinfo;
        internal MCPRes* extra;
    }

    /// <summary>A resource name and the name id that the map's records carry.</summary>
    internal struct NameLookup
    {
        internal std.NameString name;
        internal int nameID;
    }

    internal struct SConvertGroup { }
}

/// <summary>
/// A project file, 92 bytes: wide strings at 0, 28 and 56, an int at 84, then the count of its
/// holders.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 92)]
internal struct CProjectFile
{
    [FieldOffset(88)] internal int nRef;
}

/// <summary>A project file as one target holds it.</summary>
internal unsafe struct CTargetFile
{
    internal CProjectFile* pFile;
    internal byte bUserExcluded;
}

/// <summary>
/// An access path, 92 bytes: a byte at 0, an int at 4, wide strings at 8, 36 and 64.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 92)]
internal struct CAccessPath { }

/// <summary>A target's entry in the project: the target id is the byte at 4.</summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ProjTargetInfo { }

internal struct CTargetInfo { }
internal struct CSubProject { }
internal struct CProjectGroup { }
internal struct CLinkerInfo { }
internal struct CSourceTree { }
internal struct CSubTarget { }

internal class Progress
{
    internal enum State { }
}

internal struct LiteralBlock { }

internal struct HWND__ { }
internal struct HKEY__ { }
internal struct HINSTANCE__ { }
internal struct _OVERLAPPED { }
internal struct _SECURITY_ATTRIBUTES { }
internal struct _WIN32_FIND_DATAW { }
internal struct _EXCEPTION_POINTERS { }
internal struct _s__ThrowInfo { }
