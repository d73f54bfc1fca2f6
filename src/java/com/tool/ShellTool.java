package com.tool;

import android.content.Context;
import android.content.pm.ApplicationInfo;
import android.os.Build;
import android.os.Process;
import android.os.SystemClock;
import java.io.IOException;
import java.nio.charset.StandardCharsets;
import java.nio.file.Files;
import java.nio.file.Paths;
import java.util.Locale;

public class ShellTool {
    public static int getLimitValue(int min, int v, int max) {
        return Math.max(min, Math.min(v, max));
    }

    public static boolean isDebugMode(Context context) {
        return (context.getApplicationInfo().flags & ApplicationInfo.FLAG_DEBUGGABLE) != 0;
    }

    public static boolean isJJYMTK6572() {
        return "JJY".equalsIgnoreCase(Build.BRAND) && Build.HARDWARE.toLowerCase(Locale.ROOT).contains("mt6572");
    }

    // The word after "Linux version" in /proc/version, null where it can't be read.
    public static String getLinuxCore_Version() {
        try {
            String version = new String(Files.readAllBytes(Paths.get("/proc/version")), StandardCharsets.UTF_8);
            int at = version.indexOf("Linux version ");
            return at < 0 ? null : version.substring(at + "Linux version ".length()).split("\\s+")[0];
        } catch (IOException e) {
            return null;
        }
    }

    public static int getPid() {
        return Process.myPid();
    }

    public static int getTid() {
        return Process.myTid();
    }

    public static long getTickCount() {
        return SystemClock.elapsedRealtime();
    }

    public static void sleep(int ms) {
        SystemClock.sleep(ms);
    }
}
