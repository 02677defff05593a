using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryAccessTokenCallback']"
    [global::Android.Runtime.Register("de/sollevik/mticket/TickeosLibraryAccessTokenCallback", "", "DE.Sollevik.Mticket.ITickeosLibraryAccessTokenCallbackInvoker")]
    public partial interface ITickeosLibraryAccessTokenCallback : global::Android.Runtime.IJavaObject, IDisposable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryAccessTokenCallback']/method[@name='onAccessTokenAvailable' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [global::Android.Runtime.Register("onAccessTokenAvailable", "(Ljava/lang/String;)V", "GetOnAccessTokenAvailable_Ljava_lang_String_Handler:DE.Sollevik.Mticket.ITickeosLibraryAccessTokenCallbackInvoker, TorleVik.Droid")]
        void OnAccessTokenAvailable(string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryAccessTokenCallback']/method[@name='onAccessTokenRequestFailed' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register("onAccessTokenRequestFailed", "(I)V", "GetOnAccessTokenRequestFailed_IHandler:DE.Sollevik.Mticket.ITickeosLibraryAccessTokenCallbackInvoker, TorleVik.Droid")]
        void OnAccessTokenRequestFailed(int p0);
    }
}
