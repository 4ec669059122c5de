using System;
using Xunit;

public unsafe class VectorStorageTests
{
    [Fact]
    public void ReserveLaysOutFourByteSlots()
    {
        // Catches a layout that is not 32-bit: begin, end and capacity end at 4, 8 and 12.
        Assert.Equal(4, IntPtr.Size);
        std.hz v;
        Assert.True(Module1.brj(&v, 3));
        int first = *(int*)((byte*)&v + 4);
        Assert.NotEqual(0, first);
        Assert.Equal(first, *(int*)((byte*)&v + 8));
        Assert.Equal(first + 12, *(int*)((byte*)&v + 12));
        Module1.brk(&v);
        Assert.Equal(0, *(int*)((byte*)&v + 4));
    }
}
