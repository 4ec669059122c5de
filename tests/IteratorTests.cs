/*
 * Builds vectors by hand over stack storage with the Span helper, then calls Module1's begin, end,
 * construct, compare and difference functions and checks the iterator words or the Reported count.
 * Correct use leaves Reported unchanged. Each misuse is expected to raise it by exactly one, so
 * the tests check the running total after every call. The misuses are iterators of different
 * containers, a missing container, a position outside first and last, and a vector whose first
 * lies past its last.
 */
using Xunit;

/// <summary>Checked iterators over the vectors.</summary>
public unsafe class IteratorTests : NativeTest
{
    [Fact]
    public void IteratorsWalkAPointerVectorAndTheStringVector()
    {
        // Catches begin/end reading the wrong word, a wrong element size in a difference, and
        // equal and unequal answering the wrong way.
        CTargetFile** targets = stackalloc CTargetFile*[3];
        std.TargetFilePtrVector vector;
        // The 12 is three 4-byte slots, which is why end is expected at targets + 3.
        Span(&vector, targets, 12, 12);
        std.TargetFilePtrIterator begin, end;
        Module1.TargetFilePtrVectorBegin(&vector, &begin);
        Module1.TargetFilePtrVectorEnd(&vector, &end);
        Assert.Equal((int)&vector, Word(&begin, 0));
        Assert.Equal((int)targets, Word(&begin, 4));
        Assert.Equal((int)(targets + 3), Word(&end, 4));
        Assert.True(Module1.IteratorsDiffer(&begin, &end));
        Assert.False(Module1.IteratorsEqual(&begin, &end));
        Assert.True(Module1.IteratorsEqual(&end, &end));

        CProjectFile** files = stackalloc CProjectFile*[3];
        std.ProjectFilePtrVector fileVector;
        Span(&fileVector, files, 12, 12);
        std.ProjectFilePtrIterator third, first;
        Module1.ProjectFilePtrIteratorConstruct(&third, files + 2, (std._Container_base*)&fileVector);
        Module1.ProjectFilePtrIteratorConstruct(&first, files, (std._Container_base*)&fileVector);
        // From files to files + 2 is 8 bytes, which makes a difference of 2 elements, and -2 when
        // the operands are swapped.
        Assert.Equal(2, Module1.ProjectFilePtrIteratorDifference(&third, &first));
        Assert.Equal(-2, Module1.ProjectFilePtrIteratorDifference(&first, &third));

        std.StringEntry* strings = stackalloc std.StringEntry[2];
        std.StringVector stringVector;
        // 56 bytes is two 28-byte strings, so strings + 2 is the end and the difference below
        // comes out as 2.
        Span(&stringVector, strings, 56, 56);
        std.StringIterator stringBegin, stringEnd;
        Module1.StringVectorBegin(&stringVector, &stringBegin);
        Module1.StringIteratorConstruct(&stringEnd, strings + 2, (std._Container_base*)&stringVector);
        Assert.Equal(2, Module1.StringIteratorDifference(&stringEnd, (std.StringConstIterator*)&stringBegin));
        // None of the calls above is misuse, so the count stays at zero.
        Assert.Equal(0, Reported);
    }

    [Fact]
    public void IteratorsOfAnotherContainerOrNoneAreReported()
    {
        // Catches a comparison or a difference that skips the check that both iterators belong
        // to the same container.
        CTargetFile** slots = stackalloc CTargetFile*[2];
        std.TargetFilePtrVector one, other;
        Span(&one, slots, 4, 4);
        // Each vector covers only its own slot, so a and b belong to different containers.
        Span(&other, slots + 1, 4, 4);
        std.TargetFilePtrIterator a, b;
        Module1.TargetFilePtrVectorBegin(&one, &a);
        Module1.TargetFilePtrVectorBegin(&other, &b);
        Module1.IteratorsDiffer(&a, &b);
        Assert.Equal(1, Reported);
        Module1.IteratorsEqual(&a, &b);
        Assert.Equal(2, Reported);

        // detached has a zero container word, while attached names a real vector.
        std.IteratorA detached = default, attached;
        *(int*)&attached = (int)&one;
        Module1.IteratorsDiffer(&detached, &attached);
        Assert.Equal(3, Reported);
        std.StringConstIterator s1, s2;
        *(int*)&s1 = (int)&one;
        *(int*)&s2 = (int)&other;
        Module1.StringConstIteratorDifference(&s1, &s2);
        Assert.Equal(4, Reported);
    }

    [Fact]
    public void APositionOutsideFirstAndLastIsReportedAndEndIsAccepted()
    {
        // Catches an off-by-one in the range checks: the end position must pass, one slot either
        // side of [first, last] must not, and neither may a missing container.
        CProjectFile** files = stackalloc CProjectFile*[5];
        std.ProjectFilePtrVector vector;
        // The vector covers files + 1 through files + 4, and files + 4 is its last, so it is the
        // end position.
        Span(&vector, files + 1, 12, 12);
        std.ProjectFilePtrIterator it;
        Module1.ProjectFilePtrIteratorConstruct(&it, files + 4, (std._Container_base*)&vector);
        Assert.Equal(0, Reported);
        // files lies one slot before first, and files + 5 below lies one slot past last, so each
        // should add one report.
        Module1.ProjectFilePtrIteratorConstruct(&it, files, (std._Container_base*)&vector);
        Assert.Equal(1, Reported);
        Module1.ProjectFilePtrIteratorConstruct(&it, files + 5, (std._Container_base*)&vector);
        Assert.Equal(2, Reported);
        // The position is inside the range, so only the null container can cause this report.
        Module1.ProjectFilePtrIteratorConstruct(&it, files + 1, null);
        Assert.Equal(3, Reported);

        std.StringEntry* strings = stackalloc std.StringEntry[4];
        std.StringVector stringVector;
        // Two strings from strings + 1 make strings + 3 the end, which passes, while strings and
        // strings + 4 each fail.
        Span(&stringVector, strings + 1, 56, 56);
        std.StringIterator s;
        Module1.StringIteratorConstruct(&s, strings + 3, (std._Container_base*)&stringVector);
        Assert.Equal(3, Reported);
        Module1.StringIteratorConstruct(&s, strings, (std._Container_base*)&stringVector);
        Module1.StringConstIteratorConstruct((std.StringConstIterator*)&s, strings + 4, (std._Container_base*)&stringVector);
        Assert.Equal(5, Reported);

        // A vector whose first lies past its last.
        Span(&stringVector, strings + 2, -28, -28);
        // Begin and end should each report their reversed vector once, which takes the count from
        // 5 to 7.
        Module1.StringVectorBegin(&stringVector, &s);
        std.IntVector ints;
        Span(&ints, strings + 2, -4, -4);
        std.IntIterator end;
        Module1.IntVectorEnd(&ints, &end);
        Assert.Equal(7, Reported);
    }
}
