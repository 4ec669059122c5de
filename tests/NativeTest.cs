using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Xunit;
using static CMCPType;

// The invalid-parameter count is process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What the tests share: the invalid-parameter handler, a check that a block was freed, strings,
/// vectors and project files. Every test runs in a 32-bit process with the handler installed.
/// </summary>
public abstract unsafe class NativeTest
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void InvalidParameterHandler(IntPtr expression, IntPtr function, IntPtr file, uint line, UIntPtr reserved);

    [DllImport("win32", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr _set_invalid_parameter_handler(InvalidParameterHandler handler);

    [DllImport("libc")]
    static extern int mallopt(int param, int value);

    static int reported;
    static readonly InvalidParameterHandler count = (e, f, file, line, r) => reported++;

    protected NativeTest()
    {
        Assert.Equal(4, IntPtr.Size);
        _set_invalid_parameter_handler(count);
        reported = 0;
        // M_PERTURB: free fills a block with 0xA5 past the allocator's own words (malloc fills it
        // with 0x5A). M_TRIM_THRESHOLD: the heap keeps freed pages, so they can be read.
        mallopt(-6, 0xA5);
        mallopt(-1, int.MaxValue);
    }

    /// <summary>How often the C runtime reported an invalid parameter in this test.</summary>
    protected static int Reported => reported;

    /// <summary>A block size that free neither caches per thread nor unmaps, so it fills it.</summary>
    protected const int Big = 4000;

    /// <summary>Whether a block of Big bytes or more, whose byte 16 its owner left alone, was freed.</summary>
    protected static bool Freed(void* block) => ((byte*)block)[16] == 0xA5;

    protected static void Narrow(void* s, string text)
    {
        fixed (byte* chars = Encoding.ASCII.GetBytes(text + "\0"))
            Module1.ConstructString((std.NarrowString*)s, (sbyte*)chars);
    }

    protected static string Text(void* s)
    {
        sbyte* chars = Module1.c_str((std.NarrowString*)s);
        return chars == null ? null : new string(chars);
    }

    protected static void Wide(void* s, string text)
    {
        fixed (char* chars = text)
            Module1.ConstructWideString((std.WideString*)s, (ushort*)chars);
    }

    protected static int Word(void* p, int offset) => *(int*)((byte*)p + offset);

    /// <summary>Points a vector's first, last and end words at first and the given byte distances from it.</summary>
    protected static void Span(void* vector, void* first, int lastBytes, int endBytes)
    {
        *(byte**)((byte*)vector + 4) = (byte*)first;
        *(byte**)((byte*)vector + 8) = (byte*)first + lastBytes;
        *(byte**)((byte*)vector + 12) = (byte*)first + endBytes;
    }

    /// <summary>
    /// Writes data to a file, opens it through CreateFileW, and returns a CMCPType whose map is
    /// the given records.
    /// </summary>
    internal static CMCPType* Open(byte[] data, params MWResourceMapEntry[] map)
    {
        string path = Path.GetTempFileName();
        File.WriteAllBytes(path, data);
        CMCPType* p = (CMCPType*)Marshal.AllocHGlobal(sizeof(CMCPType));
        *p = default;
        fixed (char* name = path)
            p->hFile = Module1.CreateFileW((ushort*)name, 0x80000000u, 1u, null, 3u, 0x80u, null);
        File.Delete(path);
        p->pResMap = (MWResourceMapEntry*)Marshal.AllocHGlobal(24 * map.Length);
        for (int i = 0; i < map.Length; i++)
            p->pResMap[i] = map[i];
        p->nResources = (uint)map.Length;
        return p;
    }

    internal static MWResourceMapEntry Entry(int type, uint id, uint nameID, uint offset, uint length) =>
        new MWResourceMapEntry { type = type, id = id, nameID = nameID, offset = offset, length = length };
}
