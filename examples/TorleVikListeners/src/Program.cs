/*
 * Hands two C# listener objects, whose events print their own names, to static methods of a Java
 * class through raw JNI. It then calls two report methods of that class and prints
 * RootAccessChecker's four flags.
 */
using System;
using Android.Runtime;
using Com.Paypal.Android.Lib.Riskcomponent.Checker;
using TorleVik.Droid;

namespace TorleVikListeners
{
    static class Program
    {
        /// <summary>
        /// Filled by the first FindClass and reused by every later Call.
        /// </summary>
        static IntPtr library;

        /// <summary>
        /// signature is a JNI descriptor that args must match in count, order and type, since a
        /// JValue carries no type of its own. Only static void methods can be called this way.
        /// </summary>
        static void Call(string name, string signature, params JValue[] args)
        {
            var cls = JNIEnv.FindClass("de/sollevik/mticket/TickeosLibrary", ref library);
            JNIEnv.CallStaticVoidMethod(cls, JNIEnv.GetStaticMethodID(cls, name, signature), args);
        }

        static void Main()
        {
            var purchase = new BRIRARIAPurchaseEventListener();
            purchase.PurchaseFinished += (s, e) => Console.WriteLine("PurchaseFinished");
            purchase.PurchaseInterrupted += (s, e) => Console.WriteLine("PurchaseInterrupted");
            var productSync = new BRIRARIAProductsSyncEventListener();
            productSync.ProductSyncFinished += (s, e) => Console.WriteLine("ProductSyncFinished");
            productSync.ProductSyncFailed += (s, code) => Console.WriteLine("ProductSyncFailed " + code);

            Call("setPurchaseEventListener", "(Lde/sollevik/mticket/TickeosLibraryPurchaseEventListener;)V", new JValue(purchase.Handle));
            Call("setProductSyncEventListener", "(Lde/sollevik/mticket/TickeosLibraryProductSyncEventListener;)V", new JValue(productSync.Handle));
            Call("reportPurchaseFinished", "(ZZ)V", new JValue(true), new JValue(false));
            Call("reportProductSyncFailed", "(I)V", new JValue(503));

            Console.WriteLine($"IsRooted {RootAccessChecker.IsRooted} (su {RootAccessChecker.IsSUFound}, Superuser.apk {RootAccessChecker.IsSuperuserApkFound}, test keys {RootAccessChecker.IsTestKeyFound})");
        }
    }
}
