using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using static CMCPType;

internal partial class Module1
{
    /// <summary>
    /// The narrow string's destructor, copy constructor and member swap, under the names that
    /// Module1.RecordsAndResourceMap.cs gives them for std.StringEntry. They bind to the same
    /// native code as DestroyString, ConstructString and swap on std.NarrowString.
    /// </summary>
    [DllImport("win32", EntryPoint = "DestroyString", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StringDestroy(std.StringEntry* arg1);

    [DllImport("win32", EntryPoint = "ConstructString_copy", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.StringEntry* StringCopyConstruct(std.StringEntry* arg1, std.StringEntry* arg2);

    [DllImport("win32", EntryPoint = "swap", SetLastError = true, CallingConvention = CallingConvention.ThisCall)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void StringSwap(std.StringEntry* arg1, std.StringEntry* arg2);

    /// <summary>
    /// The C runtime's strchr and memchr. Both return null when there is no match; memchr looks at
    /// exactly arg3 bytes, zero bytes included.
    /// </summary>
    [DllImport("win32", EntryPoint = "strchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* CrtStrchr(sbyte* arg1, int arg2);

    [DllImport("win32", EntryPoint = "memchr", SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* CrtMemchr(void* arg1, int arg2, uint arg3);

    /// <summary>
    /// Placement delete: the storage at _Place stays with the caller, so nothing is freed.
    /// </summary>
    internal static unsafe void delete(void* _Ptr, void* _Place)
    {
    }

    /// <summary>
    /// Operator delete for a pointer held as a 32-bit value.
    /// </summary>
    internal static unsafe void delete(uint _Ptr)
    {
        delete((void*)_Ptr);
    }

    /// <summary>
    /// Operator delete[] of the cached line-offset array, held as a 32-bit value.
    /// </summary>
    internal static unsafe void FreeLineOffsets(uint _Ptr)
    {
        DeleteArray((void*)_Ptr);
    }

    /// <summary>
    /// Releases the reference that a target file holds on the CProjectFile at address _File, and
    /// returns the count left. The last release destroys the three wide strings (at 0, 28 and 56)
    /// and frees the project file.
    /// </summary>
    internal static unsafe int ProjectFileRelease(int _File)
    {
        CProjectFile* p = (CProjectFile*)_File;
        int nRef = --p->nRef;
        if (nRef == 0)
        {
            DestroyWideString((std.WideString*)((byte*)p + 56));
            DestroyWideString((std.WideString*)((byte*)p + 28));
            DestroyWideString((std.WideString*)p);
            delete((void*)p);
        }
        return nRef;
    }

    /// <summary>
    /// The destructors of CTargetInfo, CProjectGroup and CLinkerInfo. This code names none of their
    /// members, so they have nothing of their own to release.
    /// </summary>
    internal static unsafe void TargetInfoDestroy(CTargetInfo* p)
    {
    }

    internal static unsafe void ProjectGroupDestroy(CProjectGroup* p)
    {
    }

    internal static unsafe void LinkerInfoDestroy(CLinkerInfo* p)
    {
    }

    /// <summary>
    /// A vector asked for more than its max size: the C++ length error, which reaches a managed
    /// caller as an SEHException. It does not return.
    /// </summary>
    internal static void ThrowLengthError()
    {
        throw new SEHException("vector<T> too long");
    }

    /// <summary>
    /// Storage for _Count pointer slots of 4 bytes.
    /// </summary>
    internal static unsafe CTargetInfo** TargetInfoPtrAllocatorAllocate(std.TargetInfoPtrAllocator* p, uint _Count)
    {
        return (CTargetInfo**)@new(_Count * 4u);
    }

    /// <summary>
    /// Storage for _Count strings of 28 bytes.
    /// </summary>
    internal static unsafe std.NarrowString* NarrowStringAllocatorAllocate(std.NarrowStringAllocator* p, uint _Count)
    {
        return (std.NarrowString*)@new(_Count * 28u);
    }

    /// <summary>
    /// Reads pE's bytes from hFile into a block from malloc, which the caller frees with free. Null
    /// for a null entry, or when the seek fails or the file holds fewer bytes than pE says.
    /// </summary>
    internal static unsafe void* LoadResource(CMCPType* p, MWResourceMapEntry* pE, void* hFile)
    {
        if (pE == null)
            return null;
        void* pD = malloc(pE->length);
        uint read = 0u;
        // SetFilePointer with no high part fails only with 0xFFFFFFFF.
        if (SetFilePointer(hFile, (int)pE->offset, null, 0u) == 0xFFFFFFFFu || ReadFile(hFile, pD, pE->length, &read, null) == 0 || read != pE->length)
        {
            free(pD);
            return null;
        }
        return pD;
    }

    /// <summary>
    /// Loads pE's bytes into a new MCPRes whose int at 0 counts the size-byte elements they hold:
    /// 120 bytes of 40-byte records give 3. Null when the data can't be loaded.
    /// </summary>
    internal static unsafe MCPRes* LoadResource(CMCPType* p, MWResourceMapEntry* pE, void* hFile, int size)
    {
        void* pD = LoadResource(p, pE, hFile);
        if (pD == null)
            return null;
        MCPRes* pR = MCPResConstruct((MCPRes*)@new((uint)sizeof(MCPRes)));
        *(int*)pR = (int)(pE->length / (uint)size);
        pR->pData = pD;
        return pR;
    }

    /// <summary>
    /// Finds the name's nameID among p's NameLookup records (first 4 and last 8 of the vector),
    /// then the first entry of that type and nameID in p's map. Null when either is missing.
    /// </summary>
    internal static unsafe MWResourceMapEntry* FindResourceEntry(CMCPType* p, int type, std.NameString* name)
    {
        NameLookup** i = *(NameLookup***)((byte*)&p->nameLookups + 4);
        NameLookup** last = *(NameLookup***)((byte*)&p->nameLookups + 8);
        for (; i != last; i++)
        {
            if (compare((std.WideString*)&(*i)->name, (std.WideString*)name) == 0)
                return FindResourceEntryByName(p, p->pResMap, p->nResources, type, (*i)->nameID);
        }
        return null;
    }

    /// <summary>
    /// Loads the string table whose id is already set in pTbl.
    /// </summary>
    internal static unsafe void ReadStringTable(CMCPType* p, MCPStrTbl* pTbl)
    {
        LoadStringTable(p, pTbl, (uint)pTbl->id);
    }
}
