package com.tool;

import java.nio.ByteBuffer;

public class ByteTool {
    // The int of b's first 4 bytes, big-endian.
    public static int byte2Int(byte[] b) {
        return (b[0] & 0xff) << 24 | (b[1] & 0xff) << 16 | (b[2] & 0xff) << 8 | (b[3] & 0xff);
    }

    // The 4 bytes of intValue, big-endian.
    public static byte[] int2Byte(int intValue) {
        return new byte[] { (byte) (intValue >>> 24), (byte) (intValue >>> 16), (byte) (intValue >>> 8), (byte) intValue };
    }

    // A copy of the next bytes bytes of frame (fewer where fewer remain); frame's position stays.
    public static byte[] peakBuffer(ByteBuffer frame, int bytes) {
        byte[] peek = new byte[Math.min(bytes, frame.remaining())];
        frame.duplicate().get(peek);
        return peek;
    }
}
