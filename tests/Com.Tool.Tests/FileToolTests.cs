/*
 * Exercises FileTool and FileDump against real files in a temporary folder. FileDump appends bytes
 * up to a byte cap fixed at construction and returns how many it took: 0 once the cap is reached,
 * and -1 when its path lies in a missing folder. FileTool reports whether a file exists, its size
 * and its extension, and loads a file's bytes or UTF-8 text, giving null for a missing file. It
 * also copies or moves files and whole folder trees; a missing source makes CopyFile throw a Java
 * exception but makes CopyFolder return false.
 */
using Com.Tool;

namespace Com.Tool.Tests;

public class FileToolTests : IDisposable
{
    /// <summary>
    /// xUnit builds a new instance for each test and disposes it afterwards, so every test gets its
    /// own empty folder, which is then removed with everything in it.
    /// </summary>
    readonly string dir = Directory.CreateTempSubdirectory("com.tool.").FullName;

    public void Dispose() => Directory.Delete(dir, true);

    string PathOf(string name) => Path.Combine(dir, name);

    [Fact]
    public void FileDumpStopsAtItsCap()
    {
        var dump = new FileDump(PathOf("dump.bin"), 5);
        Assert.Equal(3, dump.Write(new byte[] { 1, 2, 3 }));
        // The second argument limits the write to the first byte, so 4 is stored and both 9s are
        // dropped.
        Assert.Equal(1, dump.Write(new byte[] { 4, 9, 9 }, 1));
        // Four bytes are already written and the cap is 5, so only the 5 of { 5, 6, 7, 8 } gets in
        // and the count is 1.
        Assert.Equal(1, dump.Write(new byte[] { 5, 6, 7, 8 }));
        Assert.Equal(0, dump.Write(new byte[] { 9 }));
        dump.Close();
        Assert.Equal(new byte[] { 1, 2, 3, 4, 5 }, File.ReadAllBytes(PathOf("dump.bin")));
        Assert.Equal(PathOf("dump.bin"), dump.MFileName);
        Assert.Equal(5, dump.MMaxBytes);
        Assert.Equal(-1, new FileDump(PathOf("no/such/dir"), 5).Write(new byte[] { 1 }));
    }

    [Fact]
    public void FileFacts()
    {
        File.WriteAllBytes(PathOf("a.bin"), new byte[7]);
        Assert.True(FileTool.FileExists(PathOf("a.bin")));
        Assert.False(FileTool.FileExists(PathOf("missing")));
        Assert.Equal(7, FileTool.GetFileBytes(PathOf("a.bin")));
        // Only the text after the last dot counts, and a name without a dot gives an empty string.
        Assert.Equal("gz", FileTool.GetFileExt("a/b.tar.gz"));
        Assert.Equal("", FileTool.GetFileExt("noext"));
    }

    [Fact]
    public void LoadFileGivesItsBytesAndTextOrNull()
    {
        File.WriteAllText(PathOf("t.txt"), "héllo");
        Assert.Equal(File.ReadAllBytes(PathOf("t.txt")), FileTool.LoadFile(PathOf("t.txt")));
        Assert.Equal("héllo", FileTool.LoadTextFile(PathOf("t.txt")));
        Assert.Null(FileTool.LoadFile(PathOf("missing")));
        Assert.Null(FileTool.LoadTextFile(PathOf("missing")));
    }

    [Fact]
    public void CopyFileCopiesOrThrows()
    {
        File.WriteAllText(PathOf("src.txt"), "abc");
        FileTool.CopyFile(new Java.IO.File(PathOf("src.txt")), new Java.IO.File(PathOf("dst.txt")));
        Assert.Equal("abc", File.ReadAllText(PathOf("dst.txt")));
        Assert.Throws<Java.Lang.Throwable>(() => FileTool.CopyFile(new Java.IO.File(PathOf("missing")), new Java.IO.File(PathOf("x"))));
    }

    [Fact]
    public void CopyFolderCopiesTheTreeOrGivesFalse()
    {
        Directory.CreateDirectory(PathOf("tree/sub"));
        File.WriteAllText(PathOf("tree/top.txt"), "top");
        File.WriteAllText(PathOf("tree/sub/low.txt"), "low");
        Assert.True(FileTool.CopyFolder(PathOf("tree"), PathOf("copy")));
        Assert.Equal("top", File.ReadAllText(PathOf("copy/top.txt")));
        Assert.Equal("low", File.ReadAllText(PathOf("copy/sub/low.txt")));
        Assert.False(FileTool.CopyFolder(PathOf("missing"), PathOf("copy2")));
    }

    [Fact]
    public void MoveFolderFileMovesAFolder()
    {
        Directory.CreateDirectory(PathOf("old"));
        File.WriteAllText(PathOf("old/f.txt"), "f");
        Assert.True(FileTool.MoveFolderFile(PathOf("old"), PathOf("new")));
        Assert.False(Directory.Exists(PathOf("old")));
        Assert.Equal("f", File.ReadAllText(PathOf("new/f.txt")));
    }
}
