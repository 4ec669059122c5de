using System.Runtime.InteropServices;
using Xunit;
using static CMCPType;

/// <summary>The resource map: look-ups, loads from the open file, string tables, targets.</summary>
public unsafe class ResourceMapTests : NativeTest
{
    const int Header = 1836282994, Data = 1836282985, Info = 1836282988, Extra = 1836282990, Target = 1836282992;

    static byte[] Bytes(int count)
    {
        var bytes = new byte[count];
        for (int i = 0; i < count; i++)
            bytes[i] = (byte)i;
        return bytes;
    }

    [Fact]
    public void LoadsAResourceByTypeAndIdFromTheOpenFile()
    {
        // Catches a load from the wrong offset or of the wrong length, and a wrong element count.
        CMCPType* p = Open(Bytes(64), Entry(1, 5, 0, 0, 4), Entry(1, 6, 0, 16, 12));
        byte* raw = (byte*)Module1.LoadResource(p, 1, 6);
        Assert.Equal(new byte[] { 16, 17, 27 }, new[] { raw[0], raw[1], raw[11] });
        Module1.free(raw);
        MCPRes* counted = Module1.LoadResource(p, 1, 6, 4);
        Assert.Equal(3, *(int*)counted);
        Assert.Equal(16, *(byte*)counted->pData);
        Assert.Equal(0, counted->bChanged);
    }

    [Fact]
    public void TheFirstMatchWinsAndNoMatchIsNull()
    {
        // Catches a search that returns a later duplicate, ignores the type, starts at the wrong
        // entry, or runs past the count; and a name look-up that skips its NameLookup records.
        CMCPType* p = Open(Bytes(8), Entry(1, 5, 0, 0, 1), Entry(2, 5, 0, 0, 1), Entry(1, 5, 0, 0, 1), Entry(1, 7, 9, 0, 1), Entry(1, 8, 9, 0, 1));
        MWResourceMapEntry* map = p->pResMap;
        Assert.Equal((int)map, (int)Module1.FindResourceEntry(p, 1, 5));
        Assert.Equal((int)(map + 1), (int)Module1.FindResourceEntry(p, 2, 5));
        Assert.Equal(0, (int)Module1.FindResourceEntry(p, 3, 5));
        Assert.Equal((int)(map + 2), (int)Module1.FindResourceEntry(p, map + 1, 4, 1, 5));
        Assert.Equal(0, (int)Module1.FindResourceEntry(p, map, 3, 1, 7));
        Assert.Equal((int)(map + 3), (int)Module1.FindResourceEntryByName(p, map, 5, 1, 9));
        Assert.Equal(0, (int)Module1.FindResourceEntryByName(p, map, 5, 2, 9));

        // Two names: "alpha" has entries, "beta" has none; "gamma" is no name at all.
        NameLookup** names = stackalloc NameLookup*[2];
        NameLookup alpha, beta;
        Wide(&alpha.name, "alpha");
        alpha.nameID = 9;
        Wide(&beta.name, "beta");
        beta.nameID = 10;
        names[0] = &beta;
        names[1] = &alpha;
        Span(&p->nameLookups, names, 8, 8);
        std.NameString name;
        Wide(&name, "alpha");
        Assert.Equal((int)(map + 3), (int)Module1.FindResourceEntry(p, 1, &name));
        Wide(&name, "beta");
        Assert.Equal(0, (int)Module1.FindResourceEntry(p, 1, &name));
        Wide(&name, "gamma");
        Assert.Equal(0, (int)Module1.FindResourceEntry(p, 1, &name));
        Assert.Equal(0, (int)Module1.LoadResource(p, 1, &name));
    }

    [Fact]
    public void DataTheFileDoesNotHoldIsNotLoaded()
    {
        // Catches a load that returns a short read as data, or reads a null entry.
        CMCPType* p = Open(Bytes(16), Entry(1, 1, 0, 8, 16));
        Assert.Equal(0, (int)Module1.LoadResource(p, p->pResMap, p->hFile));
        Assert.Equal(0, (int)Module1.LoadResource(p, p->pResMap, p->hFile, 4));
        Assert.Equal(0, (int)Module1.LoadResource(p, null, p->hFile));
        Assert.Equal(0, (int)Module1.LoadResource(p, 1, 2, 4));
    }

    [Fact]
    public void StringTablesLoadTheirFourPartsAndKeepTheirId()
    {
        // Catches a part loaded with the wrong type or element size, an id set only when every
        // part is found, and ReadStringTables reading one table twice or at the wrong offset.
        CMCPType* p = Open(Bytes(256),
            Entry(Header, 3, 0, 0, 8), Entry(Data, 3, 0, 8, 80), Entry(Info, 3, 0, 88, 24), Entry(Extra, 3, 0, 112, 12),
            Entry(Header, 4, 0, 124, 5));
        MCPStrTbl table;
        Module1.LoadStringTable(p, &table, 3u);
        Assert.Equal(new[] { 3, 8, 2, 2, 3 }, new[] { table.id, *(int*)table.hdr, *(int*)table.data, *(int*)table.rinfo, *(int*)table.extra });
        Assert.Equal(88, *(byte*)table.rinfo->pData);

        MWResourceMapEntry* tail = (MWResourceMapEntry*)Marshal.AllocHGlobal(24);
        *tail = p->pResMap[4];
        Module1.LoadStringTable(p, p->hFile, tail, 1u, &table, 4u);
        Assert.Equal(4, table.id);
        Assert.Equal(5, *(int*)table.hdr);
        Assert.True(table.data == null && table.rinfo == null && table.extra == null);

        MCPStrTbl* first = (MCPStrTbl*)((byte*)p + 396), second = (MCPStrTbl*)((byte*)p + 416);
        first->id = 3;
        second->id = 4;
        Assert.True(Module1.ReadStringTables(p));
        Assert.Equal(2, *(int*)first->data);
        Assert.Equal(5, *(int*)second->hdr);
        Assert.True(second->data == null);
    }

    [Fact]
    public void TargetResourceExistsOnlyWhenItsDataLoads()
    {
        // Catches a check that reads the wrong byte of the target, looks for the wrong type, or
        // reports an entry whose data the file does not hold.
        CMCPType* p = Open(Bytes(16), Entry(Target, 2, 0, 0, 8), Entry(Target, 3, 0, 12, 8), Entry(1, 4, 0, 0, 8));
        ProjTargetInfo target;
        byte* id = (byte*)&target + 4;
        *(int*)&target = 4;
        *id = 2;
        Assert.True(Module1.TargetResourceExists(p, &target, null));
        *id = 3;
        Assert.False(Module1.TargetResourceExists(p, &target, null));
        *id = 4;
        Assert.False(Module1.TargetResourceExists(p, &target, null));
    }
}
