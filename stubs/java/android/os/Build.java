// Stand-in for the device's android.os.Build: the brand and hardware come from the JVM's system
// properties ro.product.brand and ro.hardware, "unknown" where unset.
package android.os;

public class Build {
    public static final String BRAND = System.getProperty("ro.product.brand", "unknown");
    public static final String HARDWARE = System.getProperty("ro.hardware", "unknown");
}
