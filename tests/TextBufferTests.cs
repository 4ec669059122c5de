using System.Text;
using Xunit;

/// <summary>Bounded text buffers and the C runtime's searches.</summary>
public unsafe class TextBufferTests : NativeTest
{
    [Fact]
    public void WidePathCopyAndAppend()
    {
        // Catches a copy or an append that loses or doubles a part of the path.
        Buffers.WidePathBuffer path;
        fixed (char* folder = "C:/data", name = "/file.txt")
        {
            Assert.Equal(0, Module1.CopyWidePath(&path, (ushort*)folder));
            Assert.Equal(0, Module1.AppendWidePath(&path, (ushort*)name));
        }
        Assert.Equal("C:/data/file.txt", new string((char*)&path));
        Assert.Equal(0, Reported);
    }

    [Fact]
    public void AWideSourceThatDoesNotFitIsReportedAndNotWrittenPastTheBuffer()
    {
        // Catches a wrong buffer size passed to wcscpy_s or wcscat_s: 259 characters fit in 260,
        // and one more must be refused with ERANGE (34), not written past the end.
        ushort* buffer = stackalloc ushort[261];
        buffer[260] = 0xBEEF;
        fixed (char* fits = new string('f', 259), tooLong = new string('t', 260), three = "abc", rest = new string('r', 256), restTooLong = new string('r', 257))
        {
            Assert.Equal(0, Module1.CopyWidePath((Buffers.WidePathBuffer*)buffer, (ushort*)fits));
            Assert.Equal(34, Module1.CopyWidePath((Buffers.WidePathBuffer*)buffer, (ushort*)tooLong));
            Assert.Equal(1, Reported);
            Assert.Equal(0, buffer[0]);

            Module1.CopyWidePath((Buffers.WidePathBuffer*)buffer, (ushort*)three);
            Assert.Equal(34, Module1.AppendWidePath((Buffers.WidePathBuffer*)buffer, (ushort*)restTooLong));
            Assert.Equal(2, Reported);
            Module1.CopyWidePath((Buffers.WidePathBuffer*)buffer, (ushort*)three);
            Assert.Equal(0, Module1.AppendWidePath((Buffers.WidePathBuffer*)buffer, (ushort*)rest));
        }
        Assert.Equal(0xBEEF, buffer[260]);
    }

    [Fact]
    public void NarrowCopiesKeepToTheirCountAndTheirBuffer()
    {
        // Catches the two CopyAnsi overloads swapping their sizes (256 and 260), or copying past the count.
        byte* buffer = stackalloc byte[261];
        buffer[256] = 0x7F;
        buffer[260] = 0x7F;
        fixed (byte* source = Encoding.ASCII.GetBytes(new string('x', 300) + "\0"))
        {
            Assert.Equal(0, Module1.CopyAnsi((Buffers.AnsiBuffer*)buffer, (sbyte*)source, 3u));
            Assert.Equal("xxx", new string((sbyte*)buffer));
            Assert.Equal(0, Module1.CopyAnsi((Buffers.AnsiBuffer*)buffer, (sbyte*)source, 255u));
            Assert.Equal(34, Module1.CopyAnsi((Buffers.AnsiBuffer*)buffer, (sbyte*)source, 256u));
            Assert.Equal(0x7F, buffer[256]);
            Assert.Equal(0, Module1.CopyAnsi((Buffers.AnsiPathBuffer*)buffer, (sbyte*)source, 259u));
            Assert.Equal(34, Module1.CopyAnsi((Buffers.AnsiPathBuffer*)buffer, (sbyte*)source, 260u));
            Assert.Equal(0x7F, buffer[260]);
        }
        Assert.Equal(2, Reported);
        Assert.Equal(0, buffer[0]);
    }

    [Fact]
    public void NarrowAndWideConversionsRoundTripCountingTheTerminator()
    {
        // Catches a conversion into a buffer of the wrong size, or a count without the terminator.
        Buffers.WidePathBuffer path;
        Buffers.WideTextBuffer text;
        Buffers.AnsiTextBuffer ansi;
        uint toWide, toText, back;
        fixed (byte* name = Encoding.ASCII.GetBytes("project.mcp\0"), tooLong = Encoding.ASCII.GetBytes(new string('x', 300) + "\0"))
        {
            Assert.Equal(0, Module1.AnsiToWidePath(&toWide, &path, (sbyte*)name, 11u));
            Assert.Equal(0, Module1.AnsiToWideText(&toText, &text, (sbyte*)tooLong, 300u));
            Assert.Equal(34, Module1.AnsiToWidePath(&toWide, &path, (sbyte*)tooLong, 300u));
            Assert.Equal(1, Reported);
            Module1.AnsiToWidePath(&toWide, &path, (sbyte*)name, 11u);
        }
        Assert.Equal(12u, toWide);
        Assert.Equal(301u, toText);
        Assert.Equal("project.mcp", new string((char*)&path));
        Assert.Equal(0, Module1.WideToAnsiText(&back, &ansi, (ushort*)&path, 520u));
        Assert.Equal(12u, back);
        Assert.Equal("project.mcp", new string((sbyte*)&ansi));
    }

    [Fact]
    public void StrchrStrstrAndMemchrFindAndMiss()
    {
        // Catches a search that returns the wrong position, or a hit where there is none.
        fixed (byte* text = Encoding.ASCII.GetBytes("resource.map\0"), map = Encoding.ASCII.GetBytes("map\0"), none = Encoding.ASCII.GetBytes("xyz\0"))
        {
            sbyte* s = (sbyte*)text;
            Assert.Equal((int)(s + 8), (int)Module1.strchr(s, '.'));
            Assert.Equal(0, (int)Module1.strchr(s, 'z'));
            Assert.Equal((int)(s + 9), (int)Module1.strstr(s, (sbyte*)map));
            Assert.Equal(0, (int)Module1.strstr(s, (sbyte*)none));
            Assert.Equal((int)(s + 9), (int)Module1.memchr(s, 'm', 12u));
            Assert.Equal(0, (int)Module1.memchr(s, 'm', 9u));
        }
    }
}
