/*
 * Extends the base product data with string identifiers for the product, its owner, and its tariff
 * level, customer type and comfort level. Any object of this type therefore also offers the base
 * getters for price, quantity, locations and validity. Each getter here is bound to a no-argument
 * Java method returning java.lang.String.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    [global::Android.Runtime.Register("de/sollevik/mticket/TICKeosMobileShopProductData", "", "DE.Sollevik.Mticket.ITICKeosMobileShopProductDataInvoker")]
    public partial interface ITICKeosMobileShopProductData : global::DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductData, global::Android.Runtime.IJavaObject, IDisposable
    {

        string TMSComfortLevelIdentifier
        {
            [global::Android.Runtime.Register("getTMSComfortLevelIdentifier", "()Ljava/lang/String;", "GetGetTMSComfortLevelIdentifierHandler:DE.Sollevik.Mticket.ITICKeosMobileShopProductDataInvoker, TorleVik.Droid")] get;
        }


        string TMSCustomerTypeIdentifier
        {
            [global::Android.Runtime.Register("getTMSCustomerTypeIdentifier", "()Ljava/lang/String;", "GetGetTMSCustomerTypeIdentifierHandler:DE.Sollevik.Mticket.ITICKeosMobileShopProductDataInvoker, TorleVik.Droid")] get;
        }


        string TMSProductIdentifier
        {
            // The third Register argument names the connector method and the Invoker type in the
            // TorleVik.Droid assembly. Renaming either the Invoker or the assembly breaks this
            // lookup.
            [global::Android.Runtime.Register("getTMSProductIdentifier", "()Ljava/lang/String;", "GetGetTMSProductIdentifierHandler:DE.Sollevik.Mticket.ITICKeosMobileShopProductDataInvoker, TorleVik.Droid")] get;
        }


        string TMSProductOwnerIdentifier
        {
            [global::Android.Runtime.Register("getTMSProductOwnerIdentifier", "()Ljava/lang/String;", "GetGetTMSProductOwnerIdentifierHandler:DE.Sollevik.Mticket.ITICKeosMobileShopProductDataInvoker, TorleVik.Droid")] get;
        }


        string TMSTariffLevelIdentifier
        {
            [global::Android.Runtime.Register("getTMSTariffLevelIdentifier", "()Ljava/lang/String;", "GetGetTMSTariffLevelIdentifierHandler:DE.Sollevik.Mticket.ITICKeosMobileShopProductDataInvoker, TorleVik.Droid")] get;
        }

    }
}
