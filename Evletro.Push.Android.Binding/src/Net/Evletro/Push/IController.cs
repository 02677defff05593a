using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push {
	// Metadata.xml XPath interface reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']"
	[global::Android.Runtime.Register ("net/evletro/push/Controller", "", "Net.Evletro.Push.IControllerInvoker")]
	public interface IController : global::Android.Runtime.IJavaObject, global::Java.Interop.IJavaPeerable {
		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getBaseurl' and count(parameter)=0]"
		string? Baseurl {
			// The Register attribute ties this getter to the Java method getBaseurl with JNI
			// signature ()Ljava/lang/String;, and the third string names the connector method on
			// IControllerInvoker that builds the callback. Renaming the Java method, changing the
			// signature or renaming the invoker or assembly breaks the binding at run time, not at
			// compile time, so all three strings must change together.
			[Register ("getBaseurl", "()Ljava/lang/String;", "GetGetBaseurlHandler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getChannel' and count(parameter)=0]"
		string? Channel {
			// Bound to getChannel with signature ()Ljava/lang/String;. A Java null comes back as a
			// C# null, which is why the property is declared as string?; callers must handle a
			// missing channel.
			[Register ("getChannel", "()Ljava/lang/String;", "GetGetChannelHandler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getLogFilePath' and count(parameter)=0]"
		string? LogFilePath {
			// Bound to getLogFilePath. The value is a path string produced on the Java side; the
			// property is nullable, so callers must check for null before opening the file.
			[Register ("getLogFilePath", "()Ljava/lang/String;", "GetGetLogFilePathHandler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getProfile' and count(parameter)=0]"
		global::Net.Evletro.Push.Data.Profile? Profile {
			// Bound to getProfile, which returns net/evletro/push/data/Profile. The result is
			// wrapped as the managed Net.Evletro.Push.Data.Profile peer. The signature string must
			// keep the slash-separated Java class name, so moving Profile to another Java package
			// means updating this descriptor as well as the managed type.
			[Register ("getProfile", "()Lnet/evletro/push/data/Profile;", "GetGetProfileHandler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getSubscribedConnections' and count(parameter)=1 and parameter[1][@type='kotlin.coroutines.Continuation&lt;? super java.util.List&lt;net.evletro.push.data.NotificationConnectionOrTrip&gt;&gt;']]"
		[Register ("getSubscribedConnections", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetGetSubscribedConnections_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? GetSubscribedConnections (global::Kotlin.Coroutines.IContinuation? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getSubscribedLines' and count(parameter)=1 and parameter[1][@type='kotlin.coroutines.Continuation&lt;? super java.util.List&lt;net.evletro.push.data.NotificationLine&gt;&gt;']]"
		[Register ("getSubscribedLines", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetGetSubscribedLines_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? GetSubscribedLines (global::Kotlin.Coroutines.IContinuation? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getSubscribedStops' and count(parameter)=1 and parameter[1][@type='kotlin.coroutines.Continuation&lt;? super java.util.List&lt;net.evletro.push.data.NotificationStop&gt;&gt;']]"
		[Register ("getSubscribedStops", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetGetSubscribedStops_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? GetSubscribedStops (global::Kotlin.Coroutines.IContinuation? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='getSubscribedTrips' and count(parameter)=1 and parameter[1][@type='kotlin.coroutines.Continuation&lt;? super java.util.List&lt;net.evletro.push.data.NotificationConnectionOrTrip&gt;&gt;']]"
		[Register ("getSubscribedTrips", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetGetSubscribedTrips_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? GetSubscribedTrips (global::Kotlin.Coroutines.IContinuation? p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='register' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.lang.Boolean&gt;']]"
		[Register ("register", "(Ljava/lang/String;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetRegister_Ljava_lang_String_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? Register (string? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='setPushActive' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.lang.Boolean&gt;']]"
		[Register ("setPushActive", "(ZLkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetSetPushActive_ZLkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? SetPushActive (bool p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='subscribeConnection' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationConnectionOrTrip'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super net.evletro.push.data.NotificationConnectionOrTrip&gt;']]"
		[Register ("subscribeConnection", "(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetSubscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? SubscribeConnection (global::Net.Evletro.Push.Data.NotificationConnectionOrTrip? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='subscribeLine' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationLine'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super net.evletro.push.data.NotificationLine&gt;']]"
		[Register ("subscribeLine", "(Lnet/evletro/push/data/NotificationLine;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetSubscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? SubscribeLine (global::Net.Evletro.Push.Data.NotificationLine? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='subscribeLines' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;net.evletro.push.data.NotificationLine&gt;'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.util.List&lt;net.evletro.push.data.NotificationLine&gt;&gt;']]"
		[Register ("subscribeLines", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetSubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? SubscribeLines (global::System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationLine>? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='subscribeStop' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationStop'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super net.evletro.push.data.NotificationStop&gt;']]"
		[Register ("subscribeStop", "(Lnet/evletro/push/data/NotificationStop;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetSubscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? SubscribeStop (global::Net.Evletro.Push.Data.NotificationStop? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='subscribeStops' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;net.evletro.push.data.NotificationStop&gt;'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.util.List&lt;net.evletro.push.data.NotificationStop&gt;&gt;']]"
		[Register ("subscribeStops", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetSubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? SubscribeStops (global::System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationStop>? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='subscribeTrip' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationConnectionOrTrip'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super net.evletro.push.data.NotificationConnectionOrTrip&gt;']]"
		[Register ("subscribeTrip", "(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetSubscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? SubscribeTrip (global::Net.Evletro.Push.Data.NotificationConnectionOrTrip? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='unsubscribeConnections' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.lang.Boolean&gt;']]"
		[Register ("unsubscribeConnections", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetUnsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? UnsubscribeConnections (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='unsubscribeLines' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.lang.Boolean&gt;']]"
		[Register ("unsubscribeLines", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetUnsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? UnsubscribeLines (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='unsubscribeStops' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.lang.Boolean&gt;']]"
		[Register ("unsubscribeStops", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetUnsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? UnsubscribeStops (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='unsubscribeTrips' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.lang.Boolean&gt;']]"
		[Register ("unsubscribeTrips", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetUnsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? UnsubscribeTrips (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1);

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/interface[@name='Controller']/method[@name='updateToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.coroutines.Continuation&lt;? super java.lang.Boolean&gt;']]"
		[Register ("updateToken", "(Ljava/lang/String;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;", "GetUpdateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_Handler:Net.Evletro.Push.IControllerInvoker, Evletro.Push.Android.Binding")]
		global::Java.Lang.Object? UpdateToken (string? p0, global::Kotlin.Coroutines.IContinuation? p1);
	}
}
