// Stand-in for the device's android.content.pm.ApplicationInfo: only what com.tool calls.
package android.content.pm;

public class ApplicationInfo {
    public static final int FLAG_DEBUGGABLE = 2;

    public int flags;
}
