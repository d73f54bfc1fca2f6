/*
 * Checks ByteTool. An int becomes four big-endian bytes and converts back, and -2 survives the
 * round trip. PeakBuffer copies up to n bytes from a fresh ByteBuffer without moving its position,
 * gives fewer bytes when fewer remain, and raises Java.Lang.Throwable for a null buffer.
 */
using Com.Tool;

namespace Com.Tool.Tests;

public class ByteToolTests
{
    [Fact]
    public void IntsRoundTripThroughBigEndianBytes()
    {
        Assert.Equal(new byte[] { 0x12, 0x34, 0x56, 0x78 }, ByteTool.Int2Byte(0x12345678));
        Assert.Equal(0x12345678, ByteTool.Byte2Int(new byte[] { 0x12, 0x34, 0x56, 0x78 }));
        Assert.Equal(-2, ByteTool.Byte2Int(ByteTool.Int2Byte(-2)));
    }

    [Fact]
    public void PeakBufferLeavesThePositionAlone()
    {
        var frame = Java.Nio.ByteBuffer.Wrap(new byte[] { 1, 2, 3 });
        Assert.Equal(new byte[] { 1, 2 }, ByteTool.PeakBuffer(frame, 2));
        Assert.Equal(new byte[] { 1, 2 }, ByteTool.PeakBuffer(frame, 2));
        Assert.Equal(new byte[] { 1, 2, 3 }, ByteTool.PeakBuffer(frame, 5));
    }

    [Fact]
    public void PeakBufferOfNullThrows()
    {
        Assert.Throws<Java.Lang.Throwable>(() => ByteTool.PeakBuffer(null, 2));
    }
}
