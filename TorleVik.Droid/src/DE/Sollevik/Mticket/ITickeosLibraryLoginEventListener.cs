using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryLoginEventListener']"
    [global::Android.Runtime.Register("de/sollevik/mticket/TickeosLibraryLoginEventListener", "", "DE.Sollevik.Mticket.ITickeosLibraryLoginEventListenerInvoker")]
    public partial interface ITickeosLibraryLoginEventListener : global::Android.Runtime.IJavaObject, IDisposable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryLoginEventListener']/method[@name='onUserLoggedIn' and count(parameter)=0]"
        [global::Android.Runtime.Register("onUserLoggedIn", "()V", "GetOnUserLoggedInHandler:DE.Sollevik.Mticket.ITickeosLibraryLoginEventListenerInvoker, TorleVik.Droid")]
        void OnUserLoggedIn();

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryLoginEventListener']/method[@name='onUserLoggedOut' and count(parameter)=0]"
        [global::Android.Runtime.Register("onUserLoggedOut", "()V", "GetOnUserLoggedOutHandler:DE.Sollevik.Mticket.ITickeosLibraryLoginEventListenerInvoker, TorleVik.Droid")]
        void OnUserLoggedOut();
    }
}
