using Com.Tool;

namespace Com.Tool.Tests;

public class HexToolTests
{
    [Fact]
    public void BytesToHexAndBack()
    {
        // The length counts bytes, so 0x10 is left out, and the digits come out in upper case.
        Assert.Equal("0AFF", HexTool.Byte2HexStr(new byte[] { 0x0A, 0xFF, 0x10 }, 2));
        // Lower-case digits are accepted.
        Assert.Equal(new byte[] { 0x0A, 0xFF }, HexTool.HexStr2Bytes("0aff"));
    }

    [Fact]
    public void TextToHexAndBackAsUtf8()
    {
        Assert.Equal("E4B8AD61", HexTool.Str2HexStr("中a"));
        Assert.Equal("中a", HexTool.HexStr2Str("E4B8AD61"));
    }

    /// <summary>
    /// An odd digit count and an empty string are refused just like a non-hex digit.
    /// </summary>
    [Theory]
    [InlineData("0G")]
    [InlineData("ABC")]
    [InlineData("")]
    public void RefusedHexGivesNoBytes(string text)
    {
        Assert.False(HexTool.CheckHexStr(text));
        Assert.Null(HexTool.HexStr2Bytes(text));
    }

    [Fact]
    public void UnicodeEscapesBothWays()
    {
        // Every character, ASCII included, becomes four lower-case hex digits.
        Assert.Equal("\\u4e2d\\u0061", HexTool.StrToUnicode("中a"));
        Assert.Equal("x中y", HexTool.UnicodeToString("x\\u4e2dy"));
    }
}
