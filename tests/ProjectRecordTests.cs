using System;
using Xunit;

/// <summary>Project records: reference counts, equality, deleting destructors.</summary>
public unsafe class ProjectRecordTests : NativeTest
{
    /// <summary>A project file as the larger program builds one: three wide strings and an int.</summary>
    static CProjectFile* ProjectFile(string first, string second, string third, int value, uint size = 92u)
    {
        CProjectFile* p = (CProjectFile*)Module1.@new(size);
        Wide(p, first);
        Wide((byte*)p + 28, second);
        Wide((byte*)p + 56, third);
        *(int*)((byte*)p + 84) = value;
        p->nRef = 0;
        return p;
    }

    static CTargetFile* TargetFile(CProjectFile* p) => Module1.TargetFileConstruct((CTargetFile*)Module1.@new(8u), p);

    [Fact]
    public void TargetsTakeAndReleaseReferencesOnTheirProjectFile()
    {
        // Catches a target that does not count itself, or a release that drops the wrong count.
        CProjectFile* p = ProjectFile("a", "b", "c", 1);
        CTargetFile* first = TargetFile(p), second = TargetFile(p);
        Assert.Equal((int)p, (int)first->pFile);
        Assert.Equal(0, first->bUserExcluded);
        Assert.Equal(2, p->nRef);
        Assert.Equal(3, Module1.ProjectFileAddRef(p));
        Module1.TargetFileDeletingDestructor(first, 1u);
        Assert.Equal(2, p->nRef);
        Module1.TargetFileDestroy(second);
        Assert.Equal(1, p->nRef);
        Assert.True(Module1.ProjectFileEquals(p, p));
    }

    [Fact]
    public void TheLastReleaseFreesTheProjectFileAndItsStrings()
    {
        // Catches a release that frees a project file that another target still holds, or a
        // last release that leaves the file, or one of its strings, allocated.
        string text = new string('t', Big / 2);
        CProjectFile* p = ProjectFile(text, text, text, 0, Big);
        ushort* first = Module1.c_str((std.WideString*)p), second = Module1.c_str((std.WideString*)((byte*)p + 28)), third = Module1.c_str((std.WideString*)((byte*)p + 56));
        CTargetFile* one = TargetFile(p), other = TargetFile(p);
        Module1.TargetFileDeletingDestructor(one, 1u);
        Assert.False(Freed(p) || Freed(first), "freed while a target still holds it");
        Module1.TargetFileDeletingDestructor(other, 1u);
        Assert.True(Freed(p), "the project file");
        Assert.True(Freed(first) && Freed(second) && Freed(third), "its strings");
    }

    [Fact]
    public void ProjectFilesAreEqualOnlyWhenAllFourPartsMatch()
    {
        // Catches a comparison that skips a string, or the int at 84.
        CProjectFile* p = ProjectFile("a", "b", "c", 1);
        Assert.True(Module1.ProjectFileEquals(p, ProjectFile("a", "b", "c", 1)));
        Assert.False(Module1.ProjectFileEquals(p, ProjectFile("x", "b", "c", 1)));
        Assert.False(Module1.ProjectFileEquals(p, ProjectFile("a", "x", "c", 1)));
        Assert.False(Module1.ProjectFileEquals(p, ProjectFile("a", "b", "x", 1)));
        Assert.False(Module1.ProjectFileEquals(p, ProjectFile("a", "b", "c", 2)));
    }

    [Fact]
    public void TargetFilesCompareTheirExclusionAndTheirProjectFiles()
    {
        // Catches a target comparison that ignores the byte at 4, compares project pointers
        // instead of project files, or calls two targets without a project equal.
        CProjectFile* p = ProjectFile("a", "b", "c", 1);
        CTargetFile* target = TargetFile(p);
        Assert.True(Module1.TargetFileEquals(target, TargetFile(ProjectFile("a", "b", "c", 1))));
        Assert.False(Module1.TargetFileEquals(target, TargetFile(ProjectFile("a", "b", "c", 2))));
        CTargetFile* excluded = TargetFile(p);
        excluded->bUserExcluded = 1;
        Assert.False(Module1.TargetFileEquals(target, excluded));
        CTargetFile none = default, alsoNone = default;
        Assert.False(Module1.TargetFileEquals(&none, &alsoNone));
        Assert.False(Module1.TargetFileEquals(&none, target));
    }

    [Fact]
    public void AccessPathsAreEqualOnlyWhenAllFivePartsMatch()
    {
        // Catches a comparison that skips one of the strings at 8, 36 and 64, the byte at 0 or
        // the int at 4.
        CAccessPath* paths = stackalloc CAccessPath[7];
        for (int i = 0; i < 7; i++)
        {
            byte* path = (byte*)(paths + i);
            *path = (byte)(i == 2 ? 1 : 0);
            *(int*)(path + 4) = i == 3 ? 1 : 0;
            Wide(path + 8, i == 4 ? "x" : "a");
            Wide(path + 36, i == 5 ? "x" : "b");
            Wide(path + 64, i == 6 ? "x" : "c");
        }
        Assert.True(Module1.AccessPathEquals(paths, paths + 1));
        for (int i = 2; i < 7; i++)
            Assert.False(Module1.AccessPathEquals(paths, paths + i), "part " + i);
    }

    [Fact]
    public void DeletingDestructorsFreeTheObjectOnlyWithBitZero()
    {
        // Catches a deleting destructor that ignores bit 0 of its flags, or one that frees
        // nothing: each is asked to delete an object of Big bytes.
        Func<IntPtr, uint, IntPtr>[] destructors =
        {
            (o, flags) => (IntPtr)Module1.ProjectGroupDeletingDestructor((CProjectGroup*)o, flags),
            (o, flags) => (IntPtr)Module1.LinkerInfoDeletingDestructor((CLinkerInfo*)o, flags),
            (o, flags) => (IntPtr)Module1.TargetInfoDeletingDestructor((CTargetInfo*)o, flags),
            (o, flags) =>
            {
                var info = (CMCPType.MCPFileInfo*)o;
                info->pCachedLineOffsets = null;
                return (IntPtr)Module1.MCPFileInfoDeletingDestructor(info, flags);
            },
        };
        foreach (var destroy in destructors)
        {
            IntPtr o = (IntPtr)Module1.@new(Big);
            Assert.Equal(o, destroy(o, 0u));
            Assert.False(Freed((void*)o));
            destroy(o, 1u);
            Assert.True(Freed((void*)o));
        }

        // The file information's own destructor frees its cached line offsets and not itself.
        CMCPType.MCPFileInfo* file = (CMCPType.MCPFileInfo*)Module1.@new(Big);
        file->pCachedLineOffsets = (int*)Module1.@new(Big);
        Module1.MCPFileInfoDestruct(file);
        Assert.True(Freed(file->pCachedLineOffsets));
        Assert.False(Freed(file));
    }
}
