// Stands in for the Java class com.paypal.android.lib.riskcomponent.checker.RootAccessChecker of the
// risk component: it looks for an su binary, the Superuser app and a build signed with test keys.
// The device is this host, so it looks at this machine's paths; the system folder is $ANDROID_ROOT,
// /system when unset, as on Android.
using System;
using System.IO;
using System.Linq;

namespace jvm.com.paypal.android.lib.riskcomponent.checker
{
    public class RootAccessChecker
    {
        static string Root => Environment.GetEnvironmentVariable("ANDROID_ROOT") ?? "/system";

        public static bool isRooted() => isSUFound() || isSuperuserApkFound() || isTestKeyFound();

        public static bool isSUFound() => new[] { Root + "/bin/su", Root + "/xbin/su", "/sbin/su", "/data/local/bin/su", "/data/local/xbin/su" }.Any(File.Exists);

        public static bool isSuperuserApkFound() => File.Exists(Root + "/app/Superuser.apk");

        public static bool isTestKeyFound() => File.Exists(Root + "/build.prop") && File.ReadLines(Root + "/build.prop").Any(l => l.StartsWith("ro.build.tags=") && l.Contains("test-keys"));
    }
}
