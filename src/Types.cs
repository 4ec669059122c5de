using System.Runtime.InteropServices;

// The C++ library's types as Module1 sees them, laid out for 4-byte pointers. Module1 reaches
// most of them by offset, so those carry only their size and no field.
namespace std
{
    /// <summary>
    /// Strings: 28 bytes, whose inside only the native side reads. ah and StringEntry are narrow,
    /// ap and NameString wide (16-bit characters); NameString names a resource.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ah { }
    [StructLayout(LayoutKind.Sequential, Size = 28)] internal struct ap { }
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
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct hz { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ia { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bg { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bh { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bi { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bk { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bl { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct bm { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct fj { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct fk { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct fl { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ih { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ij { }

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
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ix { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iy { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iz { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct it { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iv { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct iw { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ku { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct kt { }

    /// <summary>
    /// Iterator bases: 4 bytes, the container pointer alone.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct IteratorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct jm { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct jn { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct jo { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct jp { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct jq { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct jr { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct js { }

    /// <summary>
    /// Allocators hold no state, the tags only pick an overload, and the rest are met only in
    /// imports that nothing here calls.
    /// </summary>
    internal struct IntAllocator { }
    internal struct MapEntryPtrAllocator { }
    internal struct StringAllocator { }
    internal struct FileInfoPtrAllocator { }
    internal struct jg { }
    internal struct ji { }
    internal struct fn { }
    internal struct fp { }
    internal struct fr { }
    internal struct bu { }
    internal struct bw { }
    internal struct bz { }
    internal struct cb { }
    internal struct cd { }
    internal struct cf { }
    internal struct ch { }
    internal struct il { }
    internal struct io { }
    internal struct kv { }
    internal struct kw { }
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
    internal struct ao { }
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
}

namespace a
{
    /// <summary>260 wide characters.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 520)] internal struct dz { }

    /// <summary>256 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 256)] internal struct jt { }

    /// <summary>260 bytes.</summary>
    [StructLayout(LayoutKind.Sequential, Size = 260)] internal struct jv { }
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
    internal std.ij nameLookups;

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
