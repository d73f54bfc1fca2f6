// Stand-in for the device's android.os.SystemClock: a monotonic clock in milliseconds.
package android.os;

public class SystemClock {
    public static long elapsedRealtime() {
        return System.nanoTime() / 1_000_000;
    }

    // Like the device's, it sleeps the whole time even when the thread is interrupted.
    public static void sleep(long ms) {
        long end = elapsedRealtime() + ms;
        for (long left = ms; left > 0; left = end - elapsedRealtime()) {
            try {
                Thread.sleep(left);
            } catch (InterruptedException e) {
                // keep sleeping
            }
        }
    }
}
