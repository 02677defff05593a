/*
 * Tests two Android binding pieces. A wrapped Java listener is registered and triggered through
 * raw JNI calls, to show that a code reported on the Java side reaches the C# ProductSyncFailed
 * event unchanged. A root checker is pointed at a temporary system folder through ANDROID_ROOT.
 */
using System;
using System.IO;
using Android.Runtime;
using Com.Paypal.Android.Lib.Riskcomponent.Checker;
using TorleVik.Droid;
using Xunit;

namespace JalroNor.Tests
{
    public class TorleVikBindingTests
    {
        [Fact]
        public void ProductSyncFailedCarriesTheCodeTheSdkReports()
        {
            var listener = new BRIRARIAProductsSyncEventListener();
            int failed = 0;
            listener.ProductSyncFailed += (s, code) => failed = code;
            IntPtr cls = IntPtr.Zero;
            JNIEnv.FindClass("de/sollevik/mticket/TickeosLibrary", ref cls);
            // Registers the managed listener's Java handle with the library's static setter;
            // without it, the report on the next line would reach no listener.
            JNIEnv.CallStaticVoidMethod(cls, JNIEnv.GetStaticMethodID(cls, "setProductSyncEventListener", "(Lde/sollevik/mticket/TickeosLibraryProductSyncEventListener;)V"), new JValue(listener.Handle));
            JNIEnv.CallStaticVoidMethod(cls, JNIEnv.GetStaticMethodID(cls, "reportProductSyncFailed", "(I)V"), new JValue(7));
            Assert.Equal(7, failed);
        }

        [Fact]
        public void AnSuBinaryInTheSystemFolderMeansRooted()
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            // An empty file named su under xbin of the fake root is enough for the su check; no
            // superuser app is present, so that flag stays false.
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(root, "xbin")).FullName, "su"), "");
            Environment.SetEnvironmentVariable("ANDROID_ROOT", root);
            try
            {
                Assert.True(RootAccessChecker.IsSUFound);
                Assert.False(RootAccessChecker.IsSuperuserApkFound);
                Assert.True(RootAccessChecker.IsRooted);
            }
            finally
            {
                // Cleared in finally so later tests never see the temporary root, even when an
                // assertion fails.
                Environment.SetEnvironmentVariable("ANDROID_ROOT", null);
            }
        }
    }
}
