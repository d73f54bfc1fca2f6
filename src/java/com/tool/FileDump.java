package com.tool;

import java.io.FileOutputStream;
import java.io.IOException;

// Writes bytes into a file, never letting it pass mMaxBytes.
public class FileDump {
    public String mFileName;
    public int mMaxBytes;
    private FileOutputStream mOut;
    private long mWritten;

    public FileDump(String filename, int maxBytes) {
        mFileName = filename;
        mMaxBytes = maxBytes;
        try {
            mOut = new FileOutputStream(filename);
        } catch (IOException e) {
            // mOut stays null, and write() answers -1
        }
    }

    public int write(byte[] datum) {
        return write(datum, datum.length);
    }

    // Appends the first bytes bytes of datum, as many as the cap leaves room for: how many were
    // written, or -1 where the file can't be written.
    public int write(byte[] datum, int bytes) {
        if (mOut == null)
            return -1;
        int n = (int) Math.max(0, Math.min(Math.min(bytes, datum.length), mMaxBytes - mWritten));
        try {
            mOut.write(datum, 0, n);
        } catch (IOException e) {
            return -1;
        }
        mWritten += n;
        return n;
    }

    public void close() {
        try {
            if (mOut != null)
                mOut.close();
        } catch (IOException e) {
            // nothing is left to write
        }
    }
}
