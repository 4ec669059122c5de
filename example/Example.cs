using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using static CMCPType;

/// <summary>
/// The caller's part, and no more: writes a small project file, opens it through the stand-in,
/// and asks the library for its string table, its target resources and a named resource. Then
/// builds a wide path, and makes one mistake that the code checks.
/// </summary>
internal static unsafe class Example
{
    // The four parts of a string table, and a target's resource, as LoadStringTable and
    // TargetResourceExists ask for them.
    const int TableHeader = 1836282994, TableData = 1836282985, TableInfo = 1836282988, TableExtra = 1836282990;
    const int Target = 1836282992;
    const int Named = 7, NameId = 42;

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    delegate void InvalidParameterHandler(IntPtr expression, IntPtr function, IntPtr file, uint line, UIntPtr reserved);

    [DllImport("win32", CallingConvention = CallingConvention.Cdecl)]
    static extern IntPtr _set_invalid_parameter_handler(InvalidParameterHandler handler);

    static readonly InvalidParameterHandler report = (e, f, file, line, r) => Console.WriteLine("  the C runtime reports an invalid parameter");

    static void Main()
    {
        string path = Path.Combine(Path.GetTempPath(), "example-" + System.Diagnostics.Process.GetCurrentProcess().Id + ".mcp");
        WriteProject(path);

        // Open the file and read its map: a count, then 24-byte records.
        CMCPType project = default;
        CMCPType* p = &project;
        fixed (char* name = path)
            p->hFile = Module1.CreateFileW((ushort*)name, 0x80000000u, 1u, null, 3u, 0x80u, null);
        uint count, read;
        Module1.ReadFile(p->hFile, &count, 4u, &read, null);
        p->pResMap = (MWResourceMapEntry*)Module1.malloc(count * 24u);
        Module1.ReadFile(p->hFile, p->pResMap, count * 24u, &read, null);
        p->nResources = count;

        // One NameLookup record in the vector at nameLookups: first 4, last 8, end 12.
        NameLookup* lookup = (NameLookup*)Module1.@new((uint)sizeof(NameLookup));
        Wide(&lookup->name, "Readme");
        lookup->nameID = NameId;
        NameLookup** slots = (NameLookup**)Module1.@new(4u);
        slots[0] = lookup;
        *(NameLookup***)((byte*)&p->nameLookups + 4) = slots;
        *(NameLookup***)((byte*)&p->nameLookups + 8) = slots + 1;
        *(NameLookup***)((byte*)&p->nameLookups + 12) = slots + 1;
        Console.WriteLine("opened {0}: {1} resources", Path.GetFileName(path), p->nResources);

        MCPStrTbl table;
        Module1.LoadStringTable(p, &table, 5u);
        Console.WriteLine("string table {0}: header {1}, data {2}, info {3}, extra {4} elements",
            table.id, *(int*)table.hdr, *(int*)table.data, *(int*)table.rinfo, *(int*)table.extra);

        ProjTargetInfo target;
        foreach (byte id in new byte[] { 2, 9 })
        {
            *((byte*)&target + 4) = id;
            Console.WriteLine("target {0} has its resource: {1}", id, Module1.TargetResourceExists(p, &target, null));
        }

        std.NameString readme;
        Wide(&readme, "Readme");
        sbyte* text = (sbyte*)Module1.LoadResource(p, Named, &readme);
        Console.WriteLine("resource \"Readme\": {0} bytes: {1}", Module1.FindResourceEntry(p, Named, &readme)->length, new string(text));
        Module1.CloseHandle(p->hFile);
        File.Delete(path);

        // The file's folder as a wide path, and a file name appended to it.
        Buffers.WidePathBuffer buffer;
        uint converted;
        byte[] folder = Encoding.ASCII.GetBytes(Path.GetDirectoryName(path) + "/\0");
        fixed (byte* ansi = folder)
            Module1.AnsiToWidePath(&converted, &buffer, (sbyte*)ansi, (uint)folder.Length - 1u);
        fixed (char* name = "notes.txt")
            Module1.AppendWidePath(&buffer, (ushort*)name);
        Console.WriteLine("wide path ({0} characters converted, terminator included): {1}", converted, new string((char*)&buffer));

        // A name that would pass the 260-character buffer: reported, not written.
        _set_invalid_parameter_handler(report);
        Console.WriteLine("appending 300 more characters:");
        fixed (char* name = new string('x', 300))
            Console.WriteLine("  AppendWidePath returns {0}", Module1.AppendWidePath(&buffer, (ushort*)name));
    }

    static void Wide(std.NameString* s, string text)
    {
        fixed (char* chars = text)
            Module1.ConstructWideString((std.WideString*)s, (ushort*)chars);
    }

    /// <summary>
    /// A count, the map's records (type, id, nameID, offset, length, and 4 unused bytes), then
    /// the resources' data.
    /// </summary>
    static void WriteProject(string path)
    {
        var resources = new (int type, uint id, uint nameID, byte[] data)[]
        {
            (TableHeader, 5, 0, new byte[8]),
            (TableData, 5, 0, new byte[2 * 40]),
            (TableInfo, 5, 0, new byte[3 * 12]),
            (TableExtra, 5, 0, new byte[4 * 4]),
            (Target, 2, 0, new byte[16]),
            (Named, 0, NameId, Encoding.ASCII.GetBytes("Built by the example.\0")),
        };
        using (var w = new BinaryWriter(File.Create(path)))
        {
            w.Write(resources.Length);
            uint offset = 4u + 24u * (uint)resources.Length;
            foreach (var r in resources)
            {
                w.Write(r.type); w.Write(r.id); w.Write(r.nameID); w.Write(offset); w.Write((uint)r.data.Length); w.Write(0);
                offset += (uint)r.data.Length;
            }
            foreach (var r in resources)
                w.Write(r.data);
        }
    }
}
