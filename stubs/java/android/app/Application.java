// Stand-in for the device's android.app.Application: the running program's context, made by the
// stand-in runtime, debuggable as a Debug build of an app is.
package android.app;

import android.content.Context;
import android.content.pm.ApplicationInfo;

public class Application extends Context {
    private final ApplicationInfo info = new ApplicationInfo();

    public Application(boolean debuggable) {
        if (debuggable)
            info.flags |= ApplicationInfo.FLAG_DEBUGGABLE;
    }

    @Override
    public ApplicationInfo getApplicationInfo() {
        return info;
    }
}
