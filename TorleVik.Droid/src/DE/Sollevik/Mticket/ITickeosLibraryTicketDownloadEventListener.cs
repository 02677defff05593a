/*
 * Receives ticket download events from Java. The start, finish and failure callbacks each carry a
 * string, which lets an implementer match a finish or failure to its start. A separate callback
 * with no arguments reports that all downloads have finished.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    [global::Android.Runtime.Register("de/sollevik/mticket/TickeosLibraryTicketDownloadEventListener", "", "DE.Sollevik.Mticket.ITickeosLibraryTicketDownloadEventListenerInvoker")]
    public partial interface ITickeosLibraryTicketDownloadEventListener : global::Android.Runtime.IJavaObject, IDisposable
    {
        /// <summary>
        /// Takes no arguments, so it carries no count or identifier of the downloads.
        /// </summary>
        [global::Android.Runtime.Register("onAllTicketDownloadsFinished", "()V", "GetOnAllTicketDownloadsFinishedHandler:DE.Sollevik.Mticket.ITickeosLibraryTicketDownloadEventListenerInvoker, TorleVik.Droid")]
        void OnAllTicketDownloadsFinished();

        /// <summary>
        /// The signature (Ljava/lang/String;I)V carries a string, as the other per-download
        /// callbacks do, plus an int code, and returns nothing.
        /// </summary>
        [global::Android.Runtime.Register("onTicketDownloadFailed", "(Ljava/lang/String;I)V", "GetOnTicketDownloadFailed_Ljava_lang_String_IHandler:DE.Sollevik.Mticket.ITickeosLibraryTicketDownloadEventListenerInvoker, TorleVik.Droid")]
        void OnTicketDownloadFailed(string p0, int p1);

        [global::Android.Runtime.Register("onTicketDownloadFinished", "(Ljava/lang/String;)V", "GetOnTicketDownloadFinished_Ljava_lang_String_Handler:DE.Sollevik.Mticket.ITickeosLibraryTicketDownloadEventListenerInvoker, TorleVik.Droid")]
        void OnTicketDownloadFinished(string p0);

        [global::Android.Runtime.Register("onTicketDownloadStarted", "(Ljava/lang/String;)V", "GetOnTicketDownloadStarted_Ljava_lang_String_Handler:DE.Sollevik.Mticket.ITickeosLibraryTicketDownloadEventListenerInvoker, TorleVik.Droid")]
        void OnTicketDownloadStarted(string p0);
    }
}
