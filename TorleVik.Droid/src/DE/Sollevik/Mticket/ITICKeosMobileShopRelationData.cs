/*
 * Reads three string values of a Java relation object through read-only properties, each bound to
 * a no-argument Java getter returning java.lang.String. It inherits only the Java object and
 * disposal contracts.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    [global::Android.Runtime.Register("de/sollevik/mticket/TICKeosMobileShopRelationData", "", "DE.Sollevik.Mticket.ITICKeosMobileShopRelationDataInvoker")]
    public partial interface ITICKeosMobileShopRelationData : global::Android.Runtime.IJavaObject, IDisposable
    {

        string TMSPath
        {
            // Binding works by Java method name and signature, so getTMSPath must match the Java
            // side exactly.
            [global::Android.Runtime.Register("getTMSPath", "()Ljava/lang/String;", "GetGetTMSPathHandler:DE.Sollevik.Mticket.ITICKeosMobileShopRelationDataInvoker, TorleVik.Droid")] get;
        }


        string TMSReference
        {
            [global::Android.Runtime.Register("getTMSReference", "()Ljava/lang/String;", "GetGetTMSReferenceHandler:DE.Sollevik.Mticket.ITICKeosMobileShopRelationDataInvoker, TorleVik.Droid")] get;
        }


        string TMSService
        {
            [global::Android.Runtime.Register("getTMSService", "()Ljava/lang/String;", "GetGetTMSServiceHandler:DE.Sollevik.Mticket.ITICKeosMobileShopRelationDataInvoker, TorleVik.Droid")] get;
        }

    }
}
