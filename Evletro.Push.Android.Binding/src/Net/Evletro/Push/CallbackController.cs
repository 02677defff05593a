/*
 * Wraps a Java CallbackController object so .NET code can call it through JNI. The public
 * constructor creates the Java object around an IController, such as the one
 * ControllerFactory.Create returns. Baseurl, Channel, LogFilePath and Profile read its state, and
 * the other methods forward subscribe, unsubscribe, register and token calls, each carrying a
 * Kotlin function object as the callback. Every member goes through the shared static _members
 * table, which resolves the Java class and method IDs from the JNI name and signature in each __id
 * constant. Each call packs its arguments into a stack-allocated JniArgumentValue array and
 * invokes the Java method nonvirtually; a finally block then keeps managed arguments alive and
 * deletes any local references the call created.
 */
using System;
using Android.Runtime;
using System.Collections.Generic;
using Java.Interop;
using Java.Lang;

namespace Net.Evletro.Push {

	// Metadata.xml XPath class reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']"
	[global::Android.Runtime.Register ("net/evletro/push/CallbackController", DoNotGenerateAcw=true)]
	public sealed class CallbackController : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member of the class, _members caches the JNI class reference and the
		/// method IDs looked up by name and signature; the class name string must match the Java
		/// class exactly or every lookup fails.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/push/CallbackController", typeof (CallbackController));

		/// <summary>
		/// Gives the JNI handle of the Java class itself, not of an instance; new hides the base
		/// member of the same name, so code asking this type gets the CallbackController class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared _members to the Java.Lang.Object base, so base operations that consult
		/// JniPeerMembers use this Java class rather than java.lang.Object.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base class which Java class and managed type
		/// mark this binding's own level; both come from _members, so they stay consistent with the
		/// JNI lookups.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ThresholdType is the managed type registered in _members, which is typeof
		/// (CallbackController).
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// This method is repeated in derived classes until https://bugzilla.xamarin.com/show_bug.cgi?id=59287 is fixed
		internal CallbackController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/constructor[@name='CallbackController' and count(parameter)=1 and parameter[1][@type='net.evletro.push.Controller']]"
		[global::Android.Runtime.Register (".ctor", "(Lnet/evletro/push/Controller;)V", "")]
		public unsafe CallbackController (global::Net.Evletro.Push.IController ctl)
			: base (
				IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base constructor was given IntPtr.Zero, so the handle is normally unset here; if
			// a Java peer is already attached, creating a second Java object would orphan one of
			// them, so the constructor stops.
			if (Handle != IntPtr.Zero)
				return;
			// JNI constructor signature: one parameter of Java type net/evletro/push/Controller
			// and a void return; it must match the Java constructor or the lookup fails at run
			// time.
			const string __id = "(Lnet/evletro/push/Controller;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null ctl is passed as a JNI null reference; otherwise the interface is cast to
				// Java.Lang.Object to reach its handle, so an IController implementation that is
				// not a Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue ((ctl == null) ? IntPtr.Zero : ((global::Java.Lang.Object) ctl).Handle);
				// StartCreateInstance returns a reference to the new Java object, SetHandle binds
				// it to this peer, and only then does FinishCreateInstance complete construction
				// with the same arguments, so the peer exists before construction ends.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// TransferLocalRef gives the local reference to this peer, which takes its own
				// reference and releases the local one, so no DeleteLocalRef follows for __r.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				// Keeps the ctl wrapper reachable until the JNI calls return; without it, the
				// wrapper could be collected once its raw handle was copied into __args, and the
				// Java object it guards released mid-call.
				global::System.GC.KeepAlive (ctl);
			}
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getBaseurl' and count(parameter)=0]"
		public unsafe string Baseurl {
			// Each getter is registered under its Java name and signature; the call below takes no
			// arguments, so null is passed instead of an argument array.
			[global::Android.Runtime.Register ("getBaseurl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getBaseurl.()Ljava/lang/String;";
				// Calls the CallbackController implementation of getBaseurl directly, skipping
				// Java virtual dispatch, and returns a local reference to the resulting String.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetString converts the Java string to a .NET string and, because of
				// TransferLocalRef, deletes the local reference afterwards.
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getChannel' and count(parameter)=0]"
		public unsafe string Channel {
			[global::Android.Runtime.Register ("getChannel", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getChannel.()Ljava/lang/String;";
				// Same path as Baseurl: every read makes a fresh JNI call, so nothing is cached on
				// the managed side and two reads can differ if the Java state changes between
				// them.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getLogFilePath' and count(parameter)=0]"
		public unsafe string LogFilePath {
			[global::Android.Runtime.Register ("getLogFilePath", "()Ljava/lang/String;", "")]
			get {
				// The __id string is the key _members uses to find and cache the method ID, so the
				// name and the signature together pick the Java method.
				const string __id = "getLogFilePath.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getProfile' and count(parameter)=0]"
		public unsafe global::Net.Evletro.Push.Data.Profile Profile {
			[global::Android.Runtime.Register ("getProfile", "()Lnet/evletro/push/data/Profile;", "")]
			get {
				const string __id = "getProfile.()Lnet/evletro/push/data/Profile;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject returns the managed Profile peer for the returned Java object, or null
				// when the Java method returns null, and releases the local reference.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.Data.Profile> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getSubscribedConnections' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("getSubscribedConnections", "(Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void GetSubscribedConnections (global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Function2 is the Kotlin two-argument function type; the Java method returns void, so
			// this call returns nothing itself.
			const string __id = "getSubscribedConnections.(Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only a callback backed by a Java.Lang.Object has a handle to pass; null becomes
				// a JNI null reference.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The callback's handle went into __args as a raw IntPtr, so the wrapper is kept
				// alive until the invoke returns, even if the call throws.
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getSubscribedLines' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("getSubscribedLines", "(Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void GetSubscribedLines (global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			const string __id = "getSubscribedLines.(Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				// A Java exception thrown by getSubscribedLines surfaces here as a managed
				// exception; the finally block still runs.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getSubscribedStops' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("getSubscribedStops", "(Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void GetSubscribedStops (global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			// Same single-callback pattern as GetSubscribedConnections; only the Java method named
			// in __id differs.
			const string __id = "getSubscribedStops.(Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='getSubscribedTrips' and count(parameter)=1 and parameter[1][@type='kotlin.jvm.functions.Function2']]"
		[global::Android.Runtime.Register ("getSubscribedTrips", "(Lkotlin/jvm/functions/Function2;)V", "")]
		public unsafe void GetSubscribedTrips (global::Kotlin.Jvm.Functions.IFunction2 callback)
		{
			const string __id = "getSubscribedTrips.(Lkotlin/jvm/functions/Function2;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in the other GetSubscribed methods, the one argument slot holds just the
				// callback handle.
				__args [0] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='register' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("register", "(Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void Register (string token, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Signature: a Java String followed by a Kotlin Function1, void return.
			const string __id = "register.(Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V";
			// NewString creates a JNI local reference to a new Java string holding token; it is
			// created before the try, so if it throws there is nothing yet to delete.
			var native_token = JNIEnv.NewString (token);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_token);
				// The second slot follows the same null-or-handle rule as every other callback
				// argument.
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
				// Local references are limited per native frame, so the string is deleted in
				// finally whether or not the Java call threw.
				JNIEnv.DeleteLocalRef (native_token);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='setPushActive' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("setPushActive", "(ZLkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SetPushActive (bool isActive, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Z in the signature is the JNI boolean type; isActive is passed by value, so only the
			// callback needs KeepAlive.
			const string __id = "setPushActive.(ZLkotlin/jvm/functions/Function1;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (isActive);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='subscribeConnection' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationConnectionOrTrip'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("subscribeConnection", "(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SubscribeConnection (global::Net.Evletro.Push.Data.NotificationConnectionOrTrip connection, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// SubscribeTrip passes the same NotificationConnectionOrTrip type to subscribeTrip, so
			// the Java method name alone decides which kind of subscription is made.
			const string __id = "subscribeConnection.(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/jvm/functions/Function1;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// Both object arguments were passed as raw handles, so both wrappers are kept
				// alive across the call.
				global::System.GC.KeepAlive (connection);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='subscribeLine' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationLine'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("subscribeLine", "(Lnet/evletro/push/data/NotificationLine;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SubscribeLine (global::Net.Evletro.Push.Data.NotificationLine line, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			const string __id = "subscribeLine.(Lnet/evletro/push/data/NotificationLine;Lkotlin/jvm/functions/Function1;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// line goes through the same null-or-handle conversion as the callback; a
				// NotificationLine peer supplies its own Java handle.
				__args [0] = new JniArgumentValue ((line == null) ? IntPtr.Zero : ((global::Java.Lang.Object) line).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (line);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='subscribeLines' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;net.evletro.push.data.NotificationLine&gt;'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("subscribeLines", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SubscribeLines (System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationLine> lines, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			const string __id = "subscribeLines.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V";
			// ToLocalJniHandle turns the .NET list into a local reference to a java.util.List,
			// which the Java method takes; this method owns that reference and deletes it in
			// finally.
			IntPtr native_lines = global::Android.Runtime.JavaList<global::Net.Evletro.Push.Data.NotificationLine>.ToLocalJniHandle (lines);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_lines);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (lines);
				global::System.GC.KeepAlive (callback);
				// Deleted after the call and the KeepAlive calls, so the Java list stays valid for
				// the whole invoke.
				JNIEnv.DeleteLocalRef (native_lines);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='subscribeStop' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationStop'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("subscribeStop", "(Lnet/evletro/push/data/NotificationStop;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SubscribeStop (global::Net.Evletro.Push.Data.NotificationStop stop, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			const string __id = "subscribeStop.(Lnet/evletro/push/data/NotificationStop;Lkotlin/jvm/functions/Function1;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// stop is passed like line in SubscribeLine: a JNI null for null, otherwise its
				// peer handle.
				__args [0] = new JniArgumentValue ((stop == null) ? IntPtr.Zero : ((global::Java.Lang.Object) stop).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (stop);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='subscribeStops' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;net.evletro.push.data.NotificationStop&gt;'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("subscribeStops", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SubscribeStops (System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationStop> stops, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			const string __id = "subscribeStops.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V";
			// Same list conversion as SubscribeLines, here for NotificationStop elements.
			IntPtr native_stops = global::Android.Runtime.JavaList<global::Net.Evletro.Push.Data.NotificationStop>.ToLocalJniHandle (stops);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_stops);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (stops);
				global::System.GC.KeepAlive (callback);
				// The list reference is released here even when the Java call throws.
				JNIEnv.DeleteLocalRef (native_stops);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='subscribeTrip' and count(parameter)=2 and parameter[1][@type='net.evletro.push.data.NotificationConnectionOrTrip'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("subscribeTrip", "(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void SubscribeTrip (global::Net.Evletro.Push.Data.NotificationConnectionOrTrip connection, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			const string __id = "subscribeTrip.(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/jvm/functions/Function1;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Same argument layout as SubscribeConnection; only subscribeTrip in __id differs.
				__args [0] = new JniArgumentValue ((connection == null) ? IntPtr.Zero : ((global::Java.Lang.Object) connection).Handle);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (connection);
				global::System.GC.KeepAlive (callback);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='unsubscribeConnections' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("unsubscribeConnections", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void UnsubscribeConnections (System.Collections.Generic.IList<global::Java.Lang.Long> ids, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Each id must be a boxed Java.Lang.Long, not a .NET long; for example, to remove ids
			// 5 and 7, pass a list holding new Java.Lang.Long (5) and new Java.Lang.Long (7).
			const string __id = "unsubscribeConnections.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V";
			// The ids list is turned into a local java.util.List reference before the try and
			// deleted in finally.
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ids);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (ids);
				global::System.GC.KeepAlive (callback);
				JNIEnv.DeleteLocalRef (native_ids);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='unsubscribeLines' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("unsubscribeLines", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void UnsubscribeLines (System.Collections.Generic.IList<global::Java.Lang.Long> ids, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Same id-list handling as UnsubscribeConnections, aimed at unsubscribeLines.
			const string __id = "unsubscribeLines.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ids);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (ids);
				global::System.GC.KeepAlive (callback);
				JNIEnv.DeleteLocalRef (native_ids);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='unsubscribeStops' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("unsubscribeStops", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void UnsubscribeStops (System.Collections.Generic.IList<global::Java.Lang.Long> ids, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Same id-list handling, aimed at unsubscribeStops.
			const string __id = "unsubscribeStops.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ids);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (ids);
				global::System.GC.KeepAlive (callback);
				JNIEnv.DeleteLocalRef (native_ids);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='unsubscribeTrips' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;java.lang.Long&gt;'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("unsubscribeTrips", "(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void UnsubscribeTrips (System.Collections.Generic.IList<global::Java.Lang.Long> ids, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Same id-list handling, aimed at unsubscribeTrips.
			const string __id = "unsubscribeTrips.(Ljava/util/List;Lkotlin/jvm/functions/Function1;)V";
			IntPtr native_ids = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (ids);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_ids);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (ids);
				global::System.GC.KeepAlive (callback);
				// Releasing the list reference in finally keeps repeated calls from piling up
				// local references in the same native frame.
				JNIEnv.DeleteLocalRef (native_ids);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='CallbackController']/method[@name='updateToken' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='kotlin.jvm.functions.Function1']]"
		[global::Android.Runtime.Register ("updateToken", "(Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V", "")]
		public unsafe void UpdateToken (string newToken, global::Kotlin.Jvm.Functions.IFunction1 callback)
		{
			// Same string handling as Register: the Java string for newToken is created before the
			// try and deleted in finally.
			const string __id = "updateToken.(Ljava/lang/String;Lkotlin/jvm/functions/Function1;)V";
			var native_newToken = JNIEnv.NewString (newToken);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_newToken);
				__args [1] = new JniArgumentValue ((callback == null) ? IntPtr.Zero : ((global::Java.Lang.Object) callback).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (callback);
				// Deleted after KeepAlive; the string is a JNI reference owned here, not a managed
				// wrapper, so it is freed explicitly.
				JNIEnv.DeleteLocalRef (native_newToken);
			}
		}

	}
}
