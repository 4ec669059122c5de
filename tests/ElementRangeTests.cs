using Xunit;

/// <summary>Element ranges: fill, fill-n, uninitialized copy, copy and move backward, destroy.</summary>
public unsafe class ElementRangeTests : NativeTest
{
    [Fact]
    public void FillCopyAndShiftPointerSlots()
    {
        // Catches a fill that writes the wrong number of slots, a copy that returns the wrong end,
        // and a backward copy that lands one slot off.
        CTargetFile* a = (CTargetFile*)0x1000, b = (CTargetFile*)0x2000;
        CTargetFile** slots = stackalloc CTargetFile*[6];
        Module1.UninitFillN(slots, 2u, &a, null, default, default);
        Module1.Fill(slots + 2, slots + 4, &b);
        Assert.Equal(new[] { 0x1000, 0x1000, 0x2000, 0x2000, 0 }, new[] { (int)slots[0], (int)slots[1], (int)slots[2], (int)slots[3], (int)slots[4] });

        CTargetFile** copy = stackalloc CTargetFile*[4];
        Assert.Equal((int)(copy + 3), (int)Module1.UninitCopy(slots + 1, slots + 4, copy, null));
        Assert.Equal((int)slots[3], (int)copy[2]);

        Assert.Equal((int)(slots + 1), (int)Module1.CopyBackward(slots, slots + 4, slots + 5, default, default, default));
        Assert.Equal(new[] { 0x1000, 0x1000, 0x1000, 0x2000, 0x2000 }, new[] { (int)slots[0], (int)slots[1], (int)slots[2], (int)slots[3], (int)slots[4] });
    }

    [Fact]
    public void AZeroCountOrAnEmptyRangeWritesNothing()
    {
        // Catches a fill loop that tests its count only after writing: a zero count would wrap and
        // write far past the range.
        CTargetInfo* value = (CTargetInfo*)0x1000;
        CTargetInfo** slots = stackalloc CTargetInfo*[1];
        slots[0] = null;
        Module1.UninitFillN(slots, 0u, &value, null);
        Module1.UninitFillN(slots, 0u, &value, null, default, default);
        Module1.FillN(slots, 0u, &value, default);
        Module1.Fill(slots, slots, &value);
        Module1.FillUnchecked(slots, slots, &value);
        Assert.Equal(0, (int)slots[0]);

        std.NarrowString* strings = stackalloc std.NarrowString[1];
        Narrow(strings, "kept");
        Module1.Fill(strings, strings, strings);
        Module1.UninitializedFill((std.StringEntry*)strings, (std.StringEntry*)strings, (std.StringEntry*)strings);
        Assert.Equal("kept", Text(strings));
    }

    [Fact]
    public void FillingStringsGivesEachElementItsOwnCopy()
    {
        // Catches a string fill that copies the 28 bytes of the value instead of assigning or
        // constructing each element, which would leave every element sharing the value's text.
        std.NarrowString value;
        Narrow(&value, "value");
        std.NarrowString* strings = stackalloc std.NarrowString[3];
        Narrow(strings, "a");
        Narrow(strings + 1, "b");
        Narrow(strings + 2, "c");
        Module1.Fill(strings, strings + 2, &value);
        Module1.FillUnchecked(strings + 2, strings + 3, &value);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal("value", Text(strings + i));
            Assert.NotEqual((int)Module1.c_str(&value), (int)Module1.c_str(strings + i));
        }

        std.StringEntry* raw = stackalloc std.StringEntry[2];
        Module1.UninitializedFill(raw, raw + 2, (std.StringEntry*)&value);
        Assert.Equal("value", Text(raw + 1));
        Assert.NotEqual((int)Module1.c_str(&value), (int)Module1.c_str((std.NarrowString*)raw + 1));
    }

    [Fact]
    public void UninitializedCopiesReturnTheEndOfTheCopy()
    {
        // Catches a copy that returns its start, or counts bytes where it should count elements.
        int* source = stackalloc int[3];
        int* target = stackalloc int[4];
        for (int i = 0; i < 3; i++)
            source[i] = i + 1;
        target[3] = -1;
        Assert.Equal((int)(target + 3), (int)Module1.UninitCopy(source, source + 3, target, null));
        Assert.Equal((int)(target + 3), (int)Module1.UninitCopyUnchecked(source, source + 3, target, null));
        Assert.Equal((int)(target + 3), (int)Module1.VectorUninitCopy(null, source, source + 3, target));
        Assert.Equal(new[] { 1, 2, 3, -1 }, new[] { target[0], target[1], target[2], target[3] });

        // Catches a move that does not fit and still writes: it is reported and copies nothing,
        // so an overlapping source keeps its elements.
        Assert.Equal(34, Module1.memmove_s(source + 1, 4u, source, 8u));
        Assert.Equal(1, Reported);
        Assert.Equal(new[] { 1, 2, 3 }, new[] { source[0], source[1], source[2] });
    }

    [Fact]
    public void BackwardCopiesAndMovesShiftARangeOneSlotRightWithinOneBlock()
    {
        // Catches a forward order, which would spread the first element over the rest, and a
        // result that is not the new start.
        int* ints = stackalloc int[4];
        for (int i = 0; i < 4; i++)
            ints[i] = i + 1;
        Assert.Equal((int)(ints + 1), (int)Module1.CopyBackward(ints, ints + 3, ints + 4, default, default, default));
        Assert.Equal(new[] { 1, 1, 2, 3 }, new[] { ints[0], ints[1], ints[2], ints[3] });

        std.NarrowString* strings = stackalloc std.NarrowString[4];
        string[] texts = { "a", "b", "c", "d" };
        for (int mover = 0; mover < 4; mover++)
        {
            for (int i = 0; i < 4; i++)
                Narrow(strings + i, texts[i]);
            std.NarrowString* start =
                mover == 0 ? Module1.MoveBackward(strings, strings + 3, strings + 4, default, default, default) :
                mover == 1 ? Module1.MoveBackward(strings, strings + 3, strings + 4) :
                mover == 2 ? (std.NarrowString*)Module1.CopyStringsBackward((std.StringEntry*)strings, (std.StringEntry*)strings + 3, (std.StringEntry*)strings + 4) :
                (std.NarrowString*)Module1.CopyStringsBackward((std.StringEntry*)strings, (std.StringEntry*)strings + 3, (std.StringEntry*)strings + 4, default(std.forward_iterator_tag), default, default);
            Assert.Equal((int)(strings + 1), (int)start);
            Assert.Equal(new[] { "a", "b", "c" }, new[] { Text(strings + 1), Text(strings + 2), Text(strings + 3) });
            Module1.DestroyStringRange((std.StringEntry*)strings, (std.StringEntry*)strings + 4, null);
        }
    }

    [Fact]
    public void DestroyingAStringRangeEndsEachStringInItAndNoOther()
    {
        // Catches a destroy loop that stops early, or runs on past its last element.
        std.NarrowString* strings = stackalloc std.NarrowString[4];
        for (int destroyer = 0; destroyer < 3; destroyer++)
        {
            for (int i = 0; i < 4; i++)
                Narrow(strings + i, "s" + i);
            if (destroyer == 0)
                Module1.DestroyRange(strings, strings + 3, null, default);
            else if (destroyer == 1)
                Module1.DestroyRange(strings, strings + 3, null);
            else
                Module1.DestroyStringRange((std.StringEntry*)strings, (std.StringEntry*)strings + 3, null, default);
            Assert.Equal(new string[] { null, null, null, "s3" }, new[] { Text(strings), Text(strings + 1), Text(strings + 2), Text(strings + 3) });
            Module1.DestroyString(strings + 3);
        }
    }
}
