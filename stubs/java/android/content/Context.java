// Stand-in for the device's android.content.Context: only what com.tool calls.
package android.content;

import android.content.pm.ApplicationInfo;

public abstract class Context {
    public abstract ApplicationInfo getApplicationInfo();
}
