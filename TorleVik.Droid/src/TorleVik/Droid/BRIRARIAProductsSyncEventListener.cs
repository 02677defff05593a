/*
 * Turns Java product-sync callbacks into .NET events, so that each callback raises its matching
 * event with this listener as sender.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;
using DE.Sollevik.Mticket;


namespace TorleVik.Droid
{
    public class BRIRARIAProductsSyncEventListener : Java.Lang.Object, ITickeosLibraryProductSyncEventListener
    {
        /// <summary>
        /// The int argument is the failure code, passed on unchanged from OnProductSyncFailed.
        /// </summary>
        public event EventHandler<int> ProductSyncFailed;

        public event EventHandler ProductSyncFinished;

        public void OnProductSyncFailed(int code)
        {
            // With no subscribers the event is null, and raising it would throw.
            if (this.ProductSyncFailed != null)
            {
                this.ProductSyncFailed(this, code);
            }
        }

        public void OnProductSyncFinished()
        {
            if (this.ProductSyncFinished != null)
            {
                this.ProductSyncFinished(this, new EventArgs());
            }
        }
    }
}
