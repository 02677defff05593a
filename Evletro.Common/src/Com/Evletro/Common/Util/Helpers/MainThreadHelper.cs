using System;
using Xamarin.Forms;

namespace Com.Evletro.Common.Util.Helpers
{
    public static class MainThreadHelper
    {
        /// <summary>
        /// Runs the action on the UI thread: at once when already there or when no Forms platform
        /// is set up, else queued.
        /// </summary>
        public static void InvokeOnMainThread(Action action)
        {
            bool queue;
            try
            {
                queue = Device.IsInvokeRequired;
            }
            catch (InvalidOperationException)
            {
                queue = false;
            }
            if (queue) Device.BeginInvokeOnMainThread(action);
            else action();
        }
    }
}
