/*
 * Reports the result of a delete request from Java, either through OnDeleted with an int or
 * through OnError with an HttpResponseStatus.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket.Peer.Storage
{
    [global::Android.Runtime.Register("de/sollevik/mticket/peer/storage/DeleteStorageCallback", "", "DE.Sollevik.Mticket.Peer.Storage.IDeleteStorageCallbackInvoker")]
    public partial interface IDeleteStorageCallback : global::Android.Runtime.IJavaObject, IDisposable
    {
        /// <summary>
        /// The signature (I)V means one Java int argument and no return value.
        /// </summary>
        [global::Android.Runtime.Register("onDeleted", "(I)V", "GetOnDeleted_IHandler:DE.Sollevik.Mticket.Peer.Storage.IDeleteStorageCallbackInvoker, TorleVik.Droid")]
        void OnDeleted(int p0);

        /// <summary>
        /// The status arrives as the C# wrapper of the Java HttpResponseStatus class.
        /// </summary>
        [global::Android.Runtime.Register("onError", "(Lde/sollevik/mticket/request/HttpResponseStatus;)V", "GetOnError_Lde_sollevik_mticket_request_HttpResponseStatus_Handler:DE.Sollevik.Mticket.Peer.Storage.IDeleteStorageCallbackInvoker, TorleVik.Droid")]
        void OnError(global::DE.Sollevik.Mticket.Request.HttpResponseStatus p0);
    }
}
