using System;
using System.Collections.Generic;

using Android.Runtime;


namespace Com.Paypal.Android.Lib.Riskcomponent.Network {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.network']/interface[@name='IRiskComponentHttpClient']"
	[Register ("com/paypal/android/lib/riskcomponent/network/IRiskComponentHttpClient", "", "Com.Paypal.Android.Lib.Riskcomponent.Network.IRiskComponentHttpClientInvoker")]
	public interface IRiskComponentHttpClient : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.network']/interface[@name='IRiskComponentHttpClient']/method[@name='execute' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("execute", "([B)I", "GetExecute_arrayBHandler:Com.Paypal.Android.Lib.Riskcomponent.Network.IRiskComponentHttpClientInvoker, TorleVik.Droid")]
		int Execute (byte[] p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.network']/interface[@name='IRiskComponentHttpClient']/method[@name='getResponseContent' and count(parameter)=0]"
		[Register ("getResponseContent", "()[B", "GetGetResponseContentHandler:Com.Paypal.Android.Lib.Riskcomponent.Network.IRiskComponentHttpClientInvoker, TorleVik.Droid")]
		byte[] GetResponseContent ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.network']/interface[@name='IRiskComponentHttpClient']/method[@name='setHeader' and count(parameter)=1 and parameter[1][@type='java.util.Map']]"
		[Register ("setHeader", "(Ljava/util/Map;)V", "GetSetHeader_Ljava_util_Map_Handler:Com.Paypal.Android.Lib.Riskcomponent.Network.IRiskComponentHttpClientInvoker, TorleVik.Droid")]
		void SetHeader (System.Collections.Generic.IDictionary<string, string> p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.network']/interface[@name='IRiskComponentHttpClient']/method[@name='setHttpMethod' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("setHttpMethod", "(Ljava/lang/String;)V", "GetSetHttpMethod_Ljava_lang_String_Handler:Com.Paypal.Android.Lib.Riskcomponent.Network.IRiskComponentHttpClientInvoker, TorleVik.Droid")]
		void SetHttpMethod (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.network']/interface[@name='IRiskComponentHttpClient']/method[@name='setUri' and count(parameter)=1 and parameter[1][@type='android.net.Uri']]"
		[Register ("setUri", "(Landroid/net/Uri;)V", "GetSetUri_Landroid_net_Uri_Handler:Com.Paypal.Android.Lib.Riskcomponent.Network.IRiskComponentHttpClientInvoker, TorleVik.Droid")]
		void SetUri (global::Android.Net.Uri p0);

	}
}
