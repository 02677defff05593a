/*
 * Reports the outcome of a save from Java through OnSaved or OnRejected. As with the get callback,
 * the Java type parameter T appears in C# only as Java.Lang.Object.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket.Peer.Storage
{
    [global::Android.Runtime.Register("de/sollevik/mticket/peer/storage/SaveStorageCallback", "", "DE.Sollevik.Mticket.Peer.Storage.ISaveStorageCallbackInvoker")]
    [global::Java.Interop.JavaTypeParameters(new string[] { "T" })]
    public partial interface ISaveStorageCallback : global::Android.Runtime.IJavaObject, IDisposable
    {
        // Passes the rejected value as Java.Lang.Object, together with an HttpResponseStatus and a
        // string.
        [global::Android.Runtime.Register("onRejected", "(Ljava/lang/Object;Lde/sollevik/mticket/request/HttpResponseStatus;Ljava/lang/String;)V", "GetOnRejected_Ljava_lang_Object_Lde_sollevik_mticket_request_HttpResponseStatus_Ljava_lang_String_Handler:DE.Sollevik.Mticket.Peer.Storage.ISaveStorageCallbackInvoker, TorleVik.Droid")]
        void OnRejected(global::Java.Lang.Object p0, global::DE.Sollevik.Mticket.Request.HttpResponseStatus p1, string p2);

        // Takes no arguments and returns nothing.
        [global::Android.Runtime.Register("onSaved", "()V", "GetOnSavedHandler:DE.Sollevik.Mticket.Peer.Storage.ISaveStorageCallbackInvoker, TorleVik.Droid")]
        void OnSaved();
    }
}
