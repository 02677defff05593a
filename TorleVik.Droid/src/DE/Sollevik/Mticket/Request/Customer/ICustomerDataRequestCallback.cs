/*
 * Returns the result of a customer data request from Java: a CustomerData object through
 * OnSuccess, or an HttpResponseStatus through OnError.
 */
using System;
using Java.Interop;

namespace DE.Sollevik.Mticket.Request.Customer
{
    [global::Android.Runtime.Register("de/sollevik/mticket/request/customer/CustomerDataRequestCallback", "", "DE.Sollevik.Mticket.Request.Customer.ICustomerDataRequestCallbackInvoker")]
    public partial interface ICustomerDataRequestCallback : global::Android.Runtime.IJavaObject, IDisposable
    {
        /// <summary>
        /// Both callbacks return void, so the Java side receives nothing back from the handler.
        /// </summary>
        [global::Android.Runtime.Register("onError", "(Lde/sollevik/mticket/request/HttpResponseStatus;)V", "GetOnError_Lde_sollevik_mticket_request_HttpResponseStatus_Handler:DE.Sollevik.Mticket.Request.Customer.ICustomerDataRequestCallbackInvoker, TorleVik.Droid")]
        void OnError(global::DE.Sollevik.Mticket.Request.HttpResponseStatus p0);

        /// <summary>
        /// The argument arrives as the C# wrapper of the Java CustomerData class in
        /// de.sollevik.mticket.model.customer.
        /// </summary>
        [global::Android.Runtime.Register("onSuccess", "(Lde/sollevik/mticket/model/customer/CustomerData;)V", "GetOnSuccess_Lde_sollevik_mticket_model_customer_CustomerData_Handler:DE.Sollevik.Mticket.Request.Customer.ICustomerDataRequestCallbackInvoker, TorleVik.Droid")]
        void OnSuccess(global::DE.Sollevik.Mticket.Model.Customer.CustomerData p0);
    }
}
