/*
 * Delivers a loaded value from Java through a single callback. The Java interface is generic in T,
 * as the JavaTypeParameters attribute records, but C# sees the value only as Java.Lang.Object.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket.Peer.Storage
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.mticket.peer.storage']/interface[@name='GetStorageCallback']"
    [global::Android.Runtime.Register("de/sollevik/mticket/peer/storage/GetStorageCallback", "", "DE.Sollevik.Mticket.Peer.Storage.IGetStorageCallbackInvoker")]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
    public partial interface IGetStorageCallback : global::Android.Runtime.IJavaObject, IDisposable
    {
        // The implementer must convert the Java.Lang.Object to the expected type, for example with
        // JavaCast.
        [global::Android.Runtime.Register("onLoaded", "(Ljava/lang/Object;)V", "GetOnLoaded_Ljava_lang_Object_Handler:DE.Sollevik.Mticket.Peer.Storage.IGetStorageCallbackInvoker, TorleVik.Droid")]
        void OnLoaded(global::Java.Lang.Object p0);
    }
}
