/*
 * Adds one string identifier to the base product data, bound to Java's getTMSIdentifier. The
 * location interface uses the same Java name, but this property routes through its own Invoker.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    [global::Android.Runtime.Register("de/sollevik/mticket/TICKeosMobileShopSimpleProductData", "", "DE.Sollevik.Mticket.ITICKeosMobileShopSimpleProductDataInvoker")]
    public partial interface ITICKeosMobileShopSimpleProductData : global::DE.Sollevik.Mticket.ITICKeosMobileShopBaseProductData, global::Android.Runtime.IJavaObject, IDisposable
    {

        string TMSIdentifier
        {
            [global::Android.Runtime.Register("getTMSIdentifier", "()Ljava/lang/String;", "GetGetTMSIdentifierHandler:DE.Sollevik.Mticket.ITICKeosMobileShopSimpleProductDataInvoker, TorleVik.Droid")] get;
        }

    }
}
