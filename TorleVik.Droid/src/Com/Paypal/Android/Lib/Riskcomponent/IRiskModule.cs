using System;
using System.Collections.Generic;

using Android.Runtime;


namespace Com.Paypal.Android.Lib.Riskcomponent {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']"
	[Register ("com/paypal/android/lib/riskcomponent/IRiskModule", "", "Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker")]
	public interface IRiskModule : IJavaObject {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='generatePairingId' and count(parameter)=0]"
		[Register ("generatePairingId", "()Ljava/lang/String;", "GetGeneratePairingIdHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		string GeneratePairingId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='generatePairingId' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("generatePairingId", "(Ljava/lang/String;)Ljava/lang/String;", "GetGeneratePairingId_Ljava_lang_String_Handler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		string GeneratePairingId (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='generatePairingId' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.util.Map']]"
		[Register ("generatePairingId", "(Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;", "GetGeneratePairingId_Ljava_lang_String_Ljava_util_Map_Handler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		string GeneratePairingId (string p0, System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='init' and count(parameter)=5 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.paypal.android.lib.riskcomponent.SourceApp'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='java.util.Map']]"
		[Register ("init", "(Landroid/content/Context;Ljava/lang/String;Lcom/paypal/android/lib/riskcomponent/SourceApp;Ljava/lang/String;Ljava/util/Map;)Ljava/lang/String;", "GetInit_Landroid_content_Context_Ljava_lang_String_Lcom_paypal_android_lib_riskcomponent_SourceApp_Ljava_lang_String_Ljava_util_Map_Handler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		string Init (global::Android.Content.Context p0, string p1, global::Com.Paypal.Android.Lib.Riskcomponent.SourceApp p2, string p3, System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='pause' and count(parameter)=0]"
		[Register ("pause", "()V", "GetPauseHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		void Pause ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='removePairingId' and count(parameter)=0]"
		[Register ("removePairingId", "()V", "GetRemovePairingIdHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		void RemovePairingId ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='resume' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("resume", "(Z)Ljava/lang/String;", "GetResume_ZHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		string Resume (bool p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='sendRiskPayload' and count(parameter)=0]"
		[Register ("sendRiskPayload", "()V", "GetSendRiskPayloadHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		void SendRiskPayload ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='start' and count(parameter)=0]"
		[Register ("start", "()V", "GetStartHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		void Start ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='stop' and count(parameter)=0]"
		[Register ("stop", "()V", "GetStopHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
		void Stop ();

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/field[@name='configUrl']"
		string ConfigUrl {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='getConfigUrl' and count(parameter)=0]"
			[Register ("getConfigUrl", "()Ljava/lang/String;", "GetGetConfigUrlHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='setConfigUrl' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setConfigUrl", "(Ljava/lang/String;)V", "GetSetConfigUrl_Ljava_lang_String_Handler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
			set;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/field[@name='libraryVersion']"
		string LibraryVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='getLibraryVersion' and count(parameter)=0]"
			[Register ("getLibraryVersion", "()Ljava/lang/String;", "GetGetLibraryVersionHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
			get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/field[@name='pairingID']"
		string PairingID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='getPairingID' and count(parameter)=0]"
			[Register ("getPairingID", "()Ljava/lang/String;", "GetGetPairingIDHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
			get;
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/field[@name='riskPayload']"
		global::Org.Json.JSONObject RiskPayload {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent']/interface[@name='IRiskModule']/method[@name='getRiskPayload' and count(parameter)=0]"
			[Register ("getRiskPayload", "()Lorg/json/JSONObject;", "GetGetRiskPayloadHandler:Com.Paypal.Android.Lib.Riskcomponent.IRiskModuleInvoker, TorleVik.Droid")]
			get;
		}
	}
}
