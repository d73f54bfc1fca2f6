package com.tool;

import java.nio.charset.StandardCharsets;

public class HexTool {
    private static final char[] DIGITS = "0123456789ABCDEF".toCharArray();

    // The first iLen bytes of b as upper-case hex, two digits a byte.
    public static String byte2HexStr(byte[] b, int iLen) {
        StringBuilder hex = new StringBuilder(iLen * 2);
        for (int i = 0; i < iLen; i++)
            hex.append(DIGITS[(b[i] >> 4) & 0xf]).append(DIGITS[b[i] & 0xf]);
        return hex.toString();
    }

    // True for a non-empty, even-length string of hex digits of either case.
    public static boolean checkHexStr(String sHex) {
        return !sHex.isEmpty() && sHex.length() % 2 == 0 && sHex.chars().allMatch(c -> Character.digit(c, 16) >= 0);
    }

    public static byte[] hexStr2Bytes(String src) {
        if (!checkHexStr(src))
            return null;
        byte[] bytes = new byte[src.length() / 2];
        for (int i = 0; i < bytes.length; i++)
            bytes[i] = (byte) Integer.parseInt(src.substring(2 * i, 2 * i + 2), 16);
        return bytes;
    }

    public static String hexStr2Str(String hexStr) {
        return new String(hexStr2Bytes(hexStr), StandardCharsets.UTF_8);
    }

    public static String str2HexStr(String str) {
        byte[] bytes = str.getBytes(StandardCharsets.UTF_8);
        return byte2HexStr(bytes, bytes.length);
    }

    // Every char as \\uXXXX, four lower-case hex digits.
    public static String strToUnicode(String strText) {
        StringBuilder text = new StringBuilder(strText.length() * 6);
        for (char c : strText.toCharArray())
            text.append(String.format("\\u%04x", (int) c));
        return text.toString();
    }

    // Each \\uXXXX back to its char; other text is kept.
    public static String unicodeToString(String hex) {
        StringBuilder text = new StringBuilder(hex.length());
        for (int i = 0; i < hex.length(); i++) {
            if (hex.startsWith("\\u", i) && i + 6 <= hex.length() && checkHexStr(hex.substring(i + 2, i + 6))) {
                text.append((char) Integer.parseInt(hex.substring(i + 2, i + 6), 16));
                i += 5;
            } else {
                text.append(hex.charAt(i));
            }
        }
        return text.toString();
    }
}
