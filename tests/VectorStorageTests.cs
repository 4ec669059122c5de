using System;
using System.Runtime.InteropServices;
using Xunit;

/// <summary>Vector storage: reserve, release, emptiness.</summary>
public unsafe class VectorStorageTests : NativeTest
{
    [Fact]
    public void ReserveLaysOutFourByteSlots()
    {
        // Catches a layout that is not 32-bit: begin, end and capacity end at 4, 8 and 12.
        Assert.Equal(4, IntPtr.Size);
        std.TargetInfoPtrVector v;
        Assert.True(Module1.AllocateVector(&v, 3));
        int first = *(int*)((byte*)&v + 4);
        Assert.NotEqual(0, first);
        Assert.Equal(first, *(int*)((byte*)&v + 8));
        Assert.Equal(first + 12, *(int*)((byte*)&v + 12));
        Module1.TidyVector(&v);
        Assert.Equal(0, *(int*)((byte*)&v + 4));
    }

    [Fact]
    public void ReserveOfStringsLeavesRoomForTwentyEightBytesEach()
    {
        // Catches a string reserve that counts 4-byte slots, or moves last off first.
        std.NarrowStringVector v;
        Assert.True(Module1.AllocateVector(&v, 3));
        Assert.NotEqual(0, Word(&v, 4));
        Assert.Equal(Word(&v, 4), Word(&v, 8));
        Assert.Equal(Word(&v, 4) + 84, Word(&v, 12));
        Module1.TidyVector(&v);
    }

    [Fact]
    public void AZeroRequestAllocatesNothingAndReturnsFalse()
    {
        // Catches a reserve that allocates for a zero count, or leaves the old words behind.
        std.TargetInfoPtrVector pointers;
        std.NarrowStringVector strings;
        Span(&pointers, (void*)64, 4, 8);
        Span(&strings, (void*)64, 28, 56);
        Assert.False(Module1.AllocateVector(&pointers, 0));
        Assert.False(Module1.AllocateVector(&strings, 0));
        for (int offset = 4; offset <= 12; offset += 4)
        {
            Assert.Equal(0, Word(&pointers, offset));
            Assert.Equal(0, Word(&strings, offset));
        }
    }

    [Fact]
    public void ARequestPastTheMaxSizeThrowsTheLengthErrorBeforeAllocating()
    {
        // Catches a limit off by one, or a byte size that wraps past 32 bits and is allocated.
        std.TargetInfoPtrVector* pointers = (std.TargetInfoPtrVector*)Marshal.AllocHGlobal(16);
        std.NarrowStringVector* strings = (std.NarrowStringVector*)Marshal.AllocHGlobal(16);
        var error = Assert.Throws<SEHException>(() => Module1.AllocateVector(pointers, 1073741824u));
        Assert.Equal("vector<T> too long", error.Message);
        Assert.Throws<SEHException>(() => Module1.AllocateVector(strings, 153391690u));
        Assert.Equal(0, Word(pointers, 4));
        Assert.Equal(0, Word(strings, 4));
        Marshal.FreeHGlobal((IntPtr)pointers);
        Marshal.FreeHGlobal((IntPtr)strings);
    }

    [Fact]
    public void ReleaseDestroysEachLiveStringAndFreesTheBlock()
    {
        // Catches a release that frees the block but leaks the strings' own storage, or leaves
        // the words behind.
        std.NarrowStringVector v;
        Module1.AllocateVector(&v, Big / 28);
        std.NarrowString* first = (std.NarrowString*)Word(&v, 4);
        for (int i = 0; i < 3; i++)
            Narrow(first + i, new string('s', Big));
        sbyte* text0 = Module1.c_str(first), text1 = Module1.c_str(first + 1), text2 = Module1.c_str(first + 2);
        *(std.NarrowString**)((byte*)&v + 8) = first + 3;
        Module1.DestroyVector(&v);
        Assert.True(Freed(first), "the block");
        Assert.True(Freed(text0) && Freed(text1) && Freed(text2), "the strings");
        for (int offset = 4; offset <= 12; offset += 4)
            Assert.Equal(0, Word(&v, offset));
    }

    [Fact]
    public void ASecondReleaseFreesNothing()
    {
        // Catches a release that frees without clearing the words: the second call would free the
        // block again and glibc would end the run.
        std.VectorA a;
        Module1.ConstructVector(&a);
        Span(&a, Module1.@new(8), 0, 8);
        Module1.TidyVector(&a);
        Module1.TidyVector(&a);
        std.TargetInfoPtrVector v;
        Module1.AllocateVector(&v, 2);
        Module1.DestroyVector(&v);
        Module1.DestroyVector(&v);
        Module1.AllocateVector(&v, 2);
        Module1.TidyVector(&v);
        Module1.TidyVector(&v);
        Assert.Equal(0, Word(&a, 4) | Word(&v, 4) | Word(&v, 8) | Word(&v, 12));
    }

    [Fact]
    public void IntVectorEmptyCountsElements()
    {
        // Catches an emptiness test that reads the wrong words or counts bytes as elements.
        int* ints = stackalloc int[2];
        std.IntVector v;
        Span(&v, null, 0, 0);
        Assert.True(Module1.IntVectorEmpty(&v));
        Span(&v, ints, 0, 8);
        Assert.True(Module1.IntVectorEmpty(&v));
        Span(&v, ints, 4, 8);
        Assert.False(Module1.IntVectorEmpty(&v));
    }
}
