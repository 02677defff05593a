using System;
using System.Collections.Generic;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryTicketSyncEventListener2']"
    [global::Android.Runtime.Register("de/sollevik/mticket/TickeosLibraryTicketSyncEventListener2", "", "DE.Sollevik.Mticket.ITickeosLibraryTicketSyncEventListener2Invoker")]
    public partial interface ITickeosLibraryTicketSyncEventListener2 : global::Android.Runtime.IJavaObject, IDisposable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryTicketSyncEventListener2']/method[@name='onTicketMetaDownloadFailed' and count(parameter)=2 and parameter[1][@type='de.sollevik.mticket.request.HttpResponseStatus'] and parameter[2][@type='java.util.List&lt;java.lang.String&gt;']]"
        [global::Android.Runtime.Register("onTicketMetaDownloadFailed", "(Lde/sollevik/mticket/request/HttpResponseStatus;Ljava/util/List;)V", "GetOnTicketMetaDownloadFailed_Lde_sollevik_mticket_request_HttpResponseStatus_Ljava_util_List_Handler:DE.Sollevik.Mticket.ITickeosLibraryTicketSyncEventListener2Invoker, TorleVik.Droid")]
        void OnTicketMetaDownloadFailed(global::DE.Sollevik.Mticket.Request.HttpResponseStatus p0, global::System.Collections.Generic.IList<string> p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryTicketSyncEventListener2']/method[@name='onTicketMetaDownloadFinished' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;java.lang.String&gt;']]"
        [global::Android.Runtime.Register("onTicketMetaDownloadFinished", "(Ljava/util/List;)V", "GetOnTicketMetaDownloadFinished_Ljava_util_List_Handler:DE.Sollevik.Mticket.ITickeosLibraryTicketSyncEventListener2Invoker, TorleVik.Droid")]
        void OnTicketMetaDownloadFinished(global::System.Collections.Generic.IList<string> p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryTicketSyncEventListener2']/method[@name='onTicketMetaDownloadStarted' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("onTicketMetaDownloadStarted", "(I)V", "GetOnTicketMetaDownloadStarted_IHandler:DE.Sollevik.Mticket.ITickeosLibraryTicketSyncEventListener2Invoker, TorleVik.Droid")]
        void OnTicketMetaDownloadStarted(int p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryTicketSyncEventListener2']/method[@name='onTicketMetaDownloadStopped' and count(parameter)=0]"
        [global::Android.Runtime.Register("onTicketMetaDownloadStopped", "()V", "GetOnTicketMetaDownloadStoppedHandler:DE.Sollevik.Mticket.ITickeosLibraryTicketSyncEventListener2Invoker, TorleVik.Droid")]
        void OnTicketMetaDownloadStopped();

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryTicketSyncEventListener2']/method[@name='onTicketSyncFailed' and count(parameter)=1 and parameter[1][@type='de.sollevik.mticket.request.HttpResponseStatus']]"
        [global::Android.Runtime.Register("onTicketSyncFailed", "(Lde/sollevik/mticket/request/HttpResponseStatus;)V", "GetOnTicketSyncFailed_Lde_sollevik_mticket_request_HttpResponseStatus_Handler:DE.Sollevik.Mticket.ITickeosLibraryTicketSyncEventListener2Invoker, TorleVik.Droid")]
        void OnTicketSyncFailed(global::DE.Sollevik.Mticket.Request.HttpResponseStatus p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryTicketSyncEventListener2']/method[@name='onTicketSyncFinished' and count(parameter)=1 and parameter[1][@type='boolean']]"
        [global::Android.Runtime.Register("onTicketSyncFinished", "(Z)V", "GetOnTicketSyncFinished_ZHandler:DE.Sollevik.Mticket.ITickeosLibraryTicketSyncEventListener2Invoker, TorleVik.Droid")]
        void OnTicketSyncFinished(bool p0);
    }
}
