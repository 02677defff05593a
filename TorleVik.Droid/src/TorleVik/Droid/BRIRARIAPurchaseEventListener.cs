/*
 * Turns Java purchase callbacks into .NET events, raising each one with this listener as sender
 * and empty EventArgs.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using DE.Sollevik.Mticket;


namespace TorleVik.Droid
{
    public class BRIRARIAPurchaseEventListener : Java.Lang.Object, ITickeosLibraryPurchaseEventListener
    {
        public event EventHandler PurchaseFinished;

        public event EventHandler PurchaseInterrupted;

        /// <summary>
        /// Both boolean arguments are discarded, so subscribers to PurchaseFinished cannot see
        /// them.
        /// </summary>
        public void OnPurchaseFinished(bool b1, bool b2)
        {
            if (this.PurchaseFinished != null)
            {
                this.PurchaseFinished(this, new EventArgs());
            }
        }

        public void OnPurchaseInterrupted()
        {
            // The event is raised only when a handler is attached, because invoking a null event
            // throws.
            if (this.PurchaseInterrupted != null)
            {
                this.PurchaseInterrupted(this, new EventArgs());
            }
        }
    }
}
