// Stand-in for the device's android.os.Process: the ids of this process and of the calling thread.
package android.os;

import java.io.IOException;
import java.io.UncheckedIOException;
import java.nio.file.Files;
import java.nio.file.Paths;

public class Process {
    public static int myPid() {
        return (int) ProcessHandle.current().pid();
    }

    // /proc/thread-self links to "<pid>/task/<tid>" of the thread that reads it.
    public static int myTid() {
        try {
            return Integer.parseInt(Files.readSymbolicLink(Paths.get("/proc/thread-self")).getFileName().toString());
        } catch (IOException e) {
            throw new UncheckedIOException(e);
        }
    }
}
