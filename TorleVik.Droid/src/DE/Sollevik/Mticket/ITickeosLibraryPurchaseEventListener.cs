/*
 * Lets C# code receive purchase outcomes from Java: one callback when a purchase finishes and one
 * when it is interrupted.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    [global::Android.Runtime.Register("de/sollevik/mticket/TickeosLibraryPurchaseEventListener", "", "DE.Sollevik.Mticket.ITickeosLibraryPurchaseEventListenerInvoker")]
    public partial interface ITickeosLibraryPurchaseEventListener : global::Android.Runtime.IJavaObject, IDisposable
    {
        /// <summary>
        /// The signature (ZZ)V means two Java booleans and no return value.
        /// </summary>
        [global::Android.Runtime.Register("onPurchaseFinished", "(ZZ)V", "GetOnPurchaseFinished_ZZHandler:DE.Sollevik.Mticket.ITickeosLibraryPurchaseEventListenerInvoker, TorleVik.Droid")]
        void OnPurchaseFinished(bool p0, bool p1);

        /// <summary>
        /// Takes no arguments and returns nothing, so no detail about the interruption is passed.
        /// </summary>
        [global::Android.Runtime.Register("onPurchaseInterrupted", "()V", "GetOnPurchaseInterruptedHandler:DE.Sollevik.Mticket.ITickeosLibraryPurchaseEventListenerInvoker, TorleVik.Droid")]
        void OnPurchaseInterrupted();
    }
}
