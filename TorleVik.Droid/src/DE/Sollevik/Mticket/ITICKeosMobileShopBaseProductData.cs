/*
 * Lets C# code read a product description held by a Java object through read-only properties. Each
 * getter is tied by its Register attribute to a Java method name and JNI signature, and calls from
 * C# are routed through the Invoker type named in the type's own Register attribute. The full and
 * simple product interfaces extend this one and add their own getters on top.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    [global::Android.Runtime.Register("de/sollevik/mticket/TICKeosMobileShopBaseProductData", "", "DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker")]
    public partial interface ITICKeosMobileShopBaseProductData : global::Android.Runtime.IJavaObject, IDisposable
    {

        string TMSCurrency
        {
            // The JNI signature takes no arguments and returns a java.lang.String, which reaches
            // C# as a string.
            [global::Android.Runtime.Register("getTMSCurrency", "()Ljava/lang/String;", "GetGetTMSCurrencyHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }


        ITICKeosMobileShopLocation TMSDestinationLocation
        {
            [global::Android.Runtime.Register("getTMSDestinationLocation", "()Lde/sollevik/mticket/TICKeosMobileShopLocation;", "GetGetTMSDestinationLocationHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }


        global::Java.Math.BigDecimal TMSPrice
        {
            // The price stays a Java BigDecimal rather than a C# decimal, so arithmetic or
            // conversion has to go through the Java type's own methods.
            [global::Android.Runtime.Register("getTMSPrice", "()Ljava/math/BigDecimal;", "GetGetTMSPriceHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }


        int TMSQuantity
        {
            [global::Android.Runtime.Register("getTMSQuantity", "()I", "GetGetTMSQuantityHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }


        ITICKeosMobileShopLocation TMSStartLocation
        {
            [global::Android.Runtime.Register("getTMSStartLocation", "()Lde/sollevik/mticket/TICKeosMobileShopLocation;", "GetGetTMSStartLocationHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }


        // Metadata.xml XPath property reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TICKeosMobileShopBaseProductData']/method[@name='getTMSTariffZoneIdentifiers' and count(parameter)=0]"
        global::System.Collections.Generic.IList<string> TMSTariffZoneIdentifiers
        {
            // The JNI signature only says java.util.List, with no element type; the IList<string>
            // shape comes from the binding's declaration, not from the Java signature.
            [global::Android.Runtime.Register("getTMSTariffZoneIdentifiers", "()Ljava/util/List;", "GetGetTMSTariffZoneIdentifiersHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }


        global::Java.Util.Date TMSValidityBegin
        {
            [global::Android.Runtime.Register("getTMSValidityBegin", "()Ljava/util/Date;", "GetGetTMSValidityBeginHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }

        // Metadata.xml XPath property reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TICKeosMobileShopBaseProductData']/method[@name='getTMSViaLocations' and count(parameter)=0]"
        global::System.Collections.Generic.IList<ITICKeosMobileShopLocation> TMSViaLocations
        {
            // This is the same untyped java.util.List return as the tariff zone list. Here it is
            // exposed as a list of the location interface that the start and destination getters
            // also use.
            [global::Android.Runtime.Register("getTMSViaLocations", "()Ljava/util/List;", "GetGetTMSViaLocationsHandler:DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductDataInvoker, TorleVik.Droid")] get;
        }

    }
}
