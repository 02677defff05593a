/*
 * Wraps a Java location object as read-only C# properties, and the product data interfaces return
 * it for start, destination and via points. Each getter is bound through its Register attribute to
 * a no-argument Java method.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    [global::Android.Runtime.Register("de/sollevik/mticket/TICKeosMobileShopLocation", "", "DE.Sollevik.Mticket.ITICKeosMobileShopLocationInvoker")]
    public partial interface ITICKeosMobileShopLocation : global::Android.Runtime.IJavaObject, IDisposable
    {

        global::Android.Locations.Location TMSGeoLocation
        {
            // Returns an Android Location, so coordinates are read from that platform type's own
            // properties rather than from separate getters here.
            [global::Android.Runtime.Register("getTMSGeoLocation", "()Landroid/location/Location;", "GetGetTMSGeoLocationHandler:DE.Sollevik.Mticket.ITICKeosMobileShopLocationInvoker, TorleVik.Droid")] get;
        }


        string TMSIdentifier
        {
            [global::Android.Runtime.Register("getTMSIdentifier", "()Ljava/lang/String;", "GetGetTMSIdentifierHandler:DE.Sollevik.Mticket.ITICKeosMobileShopLocationInvoker, TorleVik.Droid")] get;
        }


        string TMSName
        {
            [global::Android.Runtime.Register("getTMSName", "()Ljava/lang/String;", "GetGetTMSNameHandler:DE.Sollevik.Mticket.ITICKeosMobileShopLocationInvoker, TorleVik.Droid")] get;
        }


        string TMSRegion
        {
            [global::Android.Runtime.Register("getTMSRegion", "()Ljava/lang/String;", "GetGetTMSRegionHandler:DE.Sollevik.Mticket.ITICKeosMobileShopLocationInvoker, TorleVik.Droid")] get;
        }


        int TMSType
        {
            // Returned as a raw int code, with signature ()I, and not wrapped in a C# enum.
            [global::Android.Runtime.Register("getTMSType", "()I", "GetGetTMSTypeHandler:DE.Sollevik.Mticket.ITICKeosMobileShopLocationInvoker, TorleVik.Droid")] get;
        }

    }
}
