/*
 * Connects managed code and a Java object implementing net.evletro.push.Controller in both
 * directions. Managed callers use the instance members. Each one looks up a JNI method ID on the
 * wrapped object's own class the first time it runs, converts its arguments to JNI handles, calls
 * JNIEnv.CallObjectMethod, and wraps the returned local reference as a string or a
 * Java.Lang.Object. Java callers reach the static n_ methods through delegates cached in the cb_
 * fields; each n_ method finds the managed IController behind the receiver handle, converts the
 * JNI arguments, calls that object's member and returns a new local reference. The constructor has
 * to run before any instance member, because every lookup reads the class_ref global reference it
 * creates, and Dispose releases that reference.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push {
	
	/// <summary>
	/// Wraps a Java object that implements net.evletro.push.Controller so managed code can call it
	/// through IController. DoNotGenerateAcw means no Java-side class is produced for this type; it
	/// only wraps objects that already exist in Java.
	/// </summary>
	[global::Android.Runtime.Register ("net/evletro/push/Controller", DoNotGenerateAcw=true)]
	internal class IControllerInvoker : global::Java.Lang.Object, global::Net.Evletro.Push.IController {
		/// <summary>
		/// Keyed by the Java interface name, so peer lookups and java_class_ref both resolve to
		/// net/evletro/push/Controller.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/push/Controller", typeof (IControllerInvoker));

		/// <summary>
		/// Class reference of the Controller interface itself, taken from _members. Only Validate
		/// reads it; every method-ID lookup uses the per-instance class_ref instead.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Gives the base class the shared, interface-keyed _members, so every wrapper reports the
		/// same peer members whatever the concrete Java class of the object it wraps.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the concrete class of the wrapped object rather than the interface class. It is
		/// the same global reference that the method-ID lookups use, so after Dispose it reads as
		/// IntPtr.Zero.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The managed type registered in _members, which is IControllerInvoker itself.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, set once in the
		/// constructor and released in Dispose. Every GetMethodID call in this class resolves
		/// against it, so a first lookup made after Dispose would receive IntPtr.Zero as its class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Hides Java.Lang.Object.GetObject so the peer for handle comes back typed as IController.
		/// The transfer value tells the runtime whether it takes over the caller's reference, for
		/// example with TransferLocalRef, or only borrows it with DoNotTransfer.
		/// </summary>
		public static new Net.Evletro.Push.IController? GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Net.Evletro.Push.IController> (handle, transfer);
		}

		/// <summary>
		/// Uses JNIEnv.IsInstanceOf to check that the Java object behind handle implements the
		/// Controller interface, and returns handle unchanged so the call can sit directly in the
		/// base-constructor argument. On a mismatch it throws InvalidCastException naming the
		/// object's actual Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "net.evletro.push.Controller"));
			return handle;
		}

		/// <summary>
		/// Frees the class global reference before the base class disposes the object handle. The
		/// Zero check together with the reset means a second Dispose skips the delete instead of
		/// freeing the same global reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// Validate runs as the base-constructor argument. A handle whose Java object does not
		/// implement net.evletro.push.Controller therefore throws InvalidCastException before this
		/// wrapper exists and before it takes the ownership that transfer describes.
		/// </summary>
		public IControllerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (IControllerInvoker.Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame. It is promoted to a global reference that lives as long as this wrapper, and
			// the local one is freed straight away. Handle is already set here, because the base
			// constructor stored the validated handle before this body runs.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Cached delegate for the Java-to-managed getBaseurl callback. Keeping it in a static
		/// field means one delegate instance is created and stays reachable for as long as the type
		/// is loaded.
		/// </summary>
		static Delegate? cb_getBaseurl;
		/// <summary>
		/// Creates the delegate with JNINativeWrapper.CreateDelegate on first use and hands back
		/// the same instance on later calls. The null check takes no lock, so two threads arriving
		/// together can each create one, and the later write replaces the earlier.
		/// </summary>
		static Delegate GetGetBaseurlHandler ()
		{
			if (cb_getBaseurl == null)
				cb_getBaseurl = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBaseurl);
			return cb_getBaseurl;
		}

		/// <summary>
		/// Entry point when Java calls getBaseurl on an object that has a managed peer. It resolves
		/// the peer as IController with DoNotTransfer, so Java keeps its receiver reference, then
		/// reads Baseurl and returns it as a new java.lang.String local reference. The
		/// null-forgiving operator assumes the receiver always maps to a managed object.
		/// </summary>
		static IntPtr n_GetBaseurl (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Baseurl);
		}

		/// <summary>
		/// Method ID for getBaseurl. It is cached per instance because it is resolved against this
		/// instance's class_ref; IntPtr.Zero means the ID has not been looked up yet.
		/// </summary>
		IntPtr id_getBaseurl;
		public string? Baseurl {
			get {
				if (id_getBaseurl == IntPtr.Zero)
					id_getBaseurl = JNIEnv.GetMethodID (class_ref, "getBaseurl", "()Ljava/lang/String;");
				// The lookup uses the signature ()Ljava/lang/String;. CallObjectMethod returns a
				// local reference, and TransferLocalRef lets GetString convert it to a managed
				// string and release it, so repeated reads do not pile up local references.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getBaseurl), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Holds the getChannel callback delegate, which GetGetChannelHandler fills on first
		/// request in the same lazy way as cb_getBaseurl.
		/// </summary>
		static Delegate? cb_getChannel;
		static Delegate GetGetChannelHandler ()
		{
			if (cb_getChannel == null)
				cb_getChannel = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetChannel);
			return cb_getChannel;
		}

		/// <summary>
		/// Java's receiver is borrowed, not owned. The managed Channel value is turned into a fresh
		/// java.lang.String local reference, which becomes the JNI return value handed back to the
		/// Java caller.
		/// </summary>
		static IntPtr n_GetChannel (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.Channel);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached getChannel method ID for this instance; it stays IntPtr.Zero until the first read
		/// of Channel.
		/// </summary>
		IntPtr id_getChannel;
		public string? Channel {
			get {
				// Only the method ID is cached. Each read of Channel makes a new JNI call, so the
				// value always reflects the Java object's current state.
				if (id_getChannel == IntPtr.Zero)
					id_getChannel = JNIEnv.GetMethodID (class_ref, "getChannel", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getChannel), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the getLogFilePath callback, created once by GetGetLogFilePathHandler and
		/// then reused.
		/// </summary>
		static Delegate? cb_getLogFilePath;
		static Delegate GetGetLogFilePathHandler ()
		{
			if (cb_getLogFilePath == null)
				cb_getLogFilePath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetLogFilePath);
			return cb_getLogFilePath;
		}

		/// <summary>
		/// Receives the JNI environment and the receiver, reads LogFilePath from the managed peer,
		/// and marshals that string back to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetLogFilePath (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.LogFilePath);
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method ID for getLogFilePath, resolved against class_ref with the signature
		/// ()Ljava/lang/String;.
		/// </summary>
		IntPtr id_getLogFilePath;
		public string? LogFilePath {
			get {
				if (id_getLogFilePath == IntPtr.Zero)
					id_getLogFilePath = JNIEnv.GetMethodID (class_ref, "getLogFilePath", "()Ljava/lang/String;");
				// As with the other string getters, the returned local reference is consumed by
				// GetString through TransferLocalRef, and the managed string is what the caller
				// gets.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getLogFilePath), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the getProfile callback. It follows the same create-once pattern, but its
		/// n_ method returns an object handle rather than a string.
		/// </summary>
		static Delegate? cb_getProfile;
		static Delegate GetGetProfileHandler ()
		{
			if (cb_getProfile == null)
				cb_getProfile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetProfile);
			return cb_getProfile;
		}

		/// <summary>
		/// The managed Profile is already a Java.Lang.Object peer, so ToLocalJniHandle hands Java a
		/// new local reference to the existing Java object instead of building a string.
		/// </summary>
		static IntPtr n_GetProfile (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.Profile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getProfile, whose Java return type is net/evletro/push/data/Profile.
		/// </summary>
		IntPtr id_getProfile;
		public global::Net.Evletro.Push.Data.Profile? Profile {
			get {
				if (id_getProfile == IntPtr.Zero)
					id_getProfile = JNIEnv.GetMethodID (class_ref, "getProfile", "()Lnet/evletro/push/data/Profile;");
				// GetObject with TransferLocalRef gives the managed Profile wrapper ownership of
				// the local reference that CallObjectMethod returned, so this getter does not
				// delete it.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.Data.Profile> (JNIEnv.CallObjectMethod (Handle, id_getProfile), JniHandleOwnership.TransferLocalRef);
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getSubscribedConnections. Its Func has three IntPtr inputs, namely
		/// environment, receiver and continuation, plus the IntPtr result.
		/// </summary>
		static Delegate? cb_getSubscribedConnections_Lkotlin_coroutines_Continuation_;
		/// <summary>
		/// Returns the cached getSubscribedConnections delegate, creating it through
		/// JNINativeWrapper.CreateDelegate if the field is still null.
		/// </summary>
		static Delegate GetGetSubscribedConnections_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_getSubscribedConnections_Lkotlin_coroutines_Continuation_ == null)
				cb_getSubscribedConnections_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubscribedConnections_Lkotlin_coroutines_Continuation_);
			return cb_getSubscribedConnections_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Wraps the incoming kotlin.coroutines.Continuation handle as IContinuation without taking
		/// ownership, calls GetSubscribedConnections on the managed peer, and returns whatever
		/// object it produced as a new local reference.
		/// </summary>
		static IntPtr n_GetSubscribedConnections_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Coroutines.IContinuation? p0 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSubscribedConnections (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// getSubscribedConnections method ID. The lookup signature takes a Continuation and
		/// returns java/lang/Object.
		/// </summary>
		IntPtr id_getSubscribedConnections_Lkotlin_coroutines_Continuation_;
		/// <summary>
		/// Kotlin exposes a suspend function to Java as a method that takes a trailing Continuation
		/// and returns Object. That is why this method, and every method below with the same shape,
		/// returns a plain Java.Lang.Object; the value is passed back as is, without
		/// interpretation.
		/// </summary>
		public unsafe global::Java.Lang.Object? GetSubscribedConnections (global::Kotlin.Coroutines.IContinuation? p0)
		{
			if (id_getSubscribedConnections_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_getSubscribedConnections_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "getSubscribedConnections", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// Exactly one JValue is needed, holding the continuation's handle, or IntPtr.Zero for
			// a null continuation, which Java receives as null. The handle is borrowed, so no
			// reference has to be freed afterwards.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getSubscribedConnections_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for getSubscribedLines; same three-pointer shape as the
		/// getSubscribedConnections callback.
		/// </summary>
		static Delegate? cb_getSubscribedLines_Lkotlin_coroutines_Continuation_;
		static Delegate GetGetSubscribedLines_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_getSubscribedLines_Lkotlin_coroutines_Continuation_ == null)
				cb_getSubscribedLines_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubscribedLines_Lkotlin_coroutines_Continuation_);
			return cb_getSubscribedLines_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Java-side call into the managed GetSubscribedLines. Both the receiver and the
		/// continuation are looked up with DoNotTransfer, so Java keeps ownership of the references
		/// it passed in.
		/// </summary>
		static IntPtr n_GetSubscribedLines_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Coroutines.IContinuation? p0 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSubscribedLines (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached ID for getSubscribedLines, looked up with
		/// (Lkotlin/coroutines/Continuation;)Ljava/lang/Object;.
		/// </summary>
		IntPtr id_getSubscribedLines_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? GetSubscribedLines (global::Kotlin.Coroutines.IContinuation? p0)
		{
			if (id_getSubscribedLines_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_getSubscribedLines_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "getSubscribedLines", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// TransferLocalRef moves the returned local reference into the new Java.Lang.Object
			// wrapper. Because the wrapper now owns it, nothing is deleted here, unlike the
			// methods that create their own argument references.
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getSubscribedLines_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the getSubscribedStops callback, filled on first request by
		/// GetGetSubscribedStops_Lkotlin_coroutines_Continuation_Handler.
		/// </summary>
		static Delegate? cb_getSubscribedStops_Lkotlin_coroutines_Continuation_;
		static Delegate GetGetSubscribedStops_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_getSubscribedStops_Lkotlin_coroutines_Continuation_ == null)
				cb_getSubscribedStops_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubscribedStops_Lkotlin_coroutines_Continuation_);
			return cb_getSubscribedStops_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Resolves the managed peer and the continuation, forwards the call to GetSubscribedStops,
		/// and turns the result into a local reference for Java.
		/// </summary>
		static IntPtr n_GetSubscribedStops_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Coroutines.IContinuation? p0 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSubscribedStops (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// getSubscribedStops method ID, cached per instance like every other id_ field.
		/// </summary>
		IntPtr id_getSubscribedStops_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? GetSubscribedStops (global::Kotlin.Coroutines.IContinuation? p0)
		{
			if (id_getSubscribedStops_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_getSubscribedStops_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "getSubscribedStops", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// Only the continuation is marshalled; the argument block lives on the stack and
			// disappears when the method returns.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getSubscribedStops_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for the getSubscribedTrips callback.
		/// </summary>
		static Delegate? cb_getSubscribedTrips_Lkotlin_coroutines_Continuation_;
		static Delegate GetGetSubscribedTrips_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_getSubscribedTrips_Lkotlin_coroutines_Continuation_ == null)
				cb_getSubscribedTrips_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubscribedTrips_Lkotlin_coroutines_Continuation_);
			return cb_getSubscribedTrips_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Borrowed receiver and continuation, forwarded to the managed GetSubscribedTrips; the
		/// returned object becomes the JNI return value.
		/// </summary>
		static IntPtr n_GetSubscribedTrips_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Coroutines.IContinuation? p0 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSubscribedTrips (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getSubscribedTrips; IntPtr.Zero until the first call.
		/// </summary>
		IntPtr id_getSubscribedTrips_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? GetSubscribedTrips (global::Kotlin.Coroutines.IContinuation? p0)
		{
			if (id_getSubscribedTrips_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_getSubscribedTrips_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "getSubscribedTrips", "(Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// The returned object reference is wrapped and owned by the result wrapper, so the
			// caller receives a Java.Lang.Object whose meaning is set by the Java implementation.
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_getSubscribedTrips_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for register. Its Func has four IntPtr inputs because register passes a string
		/// and a continuation besides the environment and the receiver.
		/// </summary>
		static Delegate? cb_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_;
		static Delegate GetRegister_Ljava_lang_String_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_ == null)
				cb_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_Register_Ljava_lang_String_Lkotlin_coroutines_Continuation_);
			return cb_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Converts the incoming java.lang.String handle to a managed string with DoNotTransfer, so
		/// Java's reference is left alone, then forwards it together with the wrapped continuation
		/// to Register.
		/// </summary>
		static IntPtr n_Register_Ljava_lang_String_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Register (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for register, whose signature is
		/// (Ljava/lang/String;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;.
		/// </summary>
		IntPtr id_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? Register (string? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "register", "(Ljava/lang/String;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// Unlike object arguments, which are passed by their existing handles, a managed
			// string has to be turned into a new Java string first. That creates a local reference
			// this method owns.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			// The result is wrapped before the string argument is released. Java no longer needs
			// the argument once CallObjectMethod has returned, and deleting it keeps local
			// references from building up on the calling thread.
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_register_Ljava_lang_String_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for setPushActive. Its Func carries a bool in the first argument slot, matching
		/// the primitive Z in the Java signature.
		/// </summary>
		static Delegate? cb_setPushActive_ZLkotlin_coroutines_Continuation_;
		static Delegate GetSetPushActive_ZLkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_setPushActive_ZLkotlin_coroutines_Continuation_ == null)
				cb_setPushActive_ZLkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, IntPtr, IntPtr>) n_SetPushActive_ZLkotlin_coroutines_Continuation_);
			return cb_setPushActive_ZLkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// The boolean arrives directly as a managed bool, so only the continuation needs wrapping
		/// before SetPushActive is called on the peer.
		/// </summary>
		static IntPtr n_SetPushActive_ZLkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, bool p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SetPushActive (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// setPushActive method ID, looked up with
		/// (ZLkotlin/coroutines/Continuation;)Ljava/lang/Object;.
		/// </summary>
		IntPtr id_setPushActive_ZLkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? SetPushActive (bool p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_setPushActive_ZLkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_setPushActive_ZLkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "setPushActive", "(ZLkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [2];
			// JValue(bool) fills the jboolean slot that the Z parameter expects. A primitive
			// creates no reference, so there is nothing to delete after the call.
			__args [0] = new JValue (p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_setPushActive_ZLkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for subscribeConnection, whose first Java argument is a
		/// NotificationConnectionOrTrip object.
		/// </summary>
		static Delegate? cb_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_;
		static Delegate GetSubscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ == null)
				cb_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SubscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_);
			return cb_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Wraps the incoming data object and the continuation without taking ownership of either,
		/// then calls SubscribeConnection on the managed peer.
		/// </summary>
		static IntPtr n_SubscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Evletro.Push.Data.NotificationConnectionOrTrip? p0 = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.Data.NotificationConnectionOrTrip> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubscribeConnection (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// subscribeConnection method ID; the signature names
		/// net/evletro/push/data/NotificationConnectionOrTrip as the first parameter type.
		/// </summary>
		IntPtr id_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? SubscribeConnection (global::Net.Evletro.Push.Data.NotificationConnectionOrTrip? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "subscribeConnection", "(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [2];
			// A null data argument is sent as IntPtr.Zero, which Java sees as null; a non-null one
			// passes its existing handle, so the caller's wrapper must still be alive when the
			// call is made.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_subscribeConnection_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for subscribeLine, taking a single NotificationLine plus the continuation.
		/// </summary>
		static Delegate? cb_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_;
		static Delegate GetSubscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_ == null)
				cb_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SubscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_);
			return cb_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// The NotificationLine handle is borrowed and wrapped as a managed peer before
		/// SubscribeLine is invoked on the managed implementation.
		/// </summary>
		static IntPtr n_SubscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Evletro.Push.Data.NotificationLine? p0 = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.Data.NotificationLine> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubscribeLine (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for subscribeLine, resolved on this instance's class_ref.
		/// </summary>
		IntPtr id_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? SubscribeLine (global::Net.Evletro.Push.Data.NotificationLine? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "subscribeLine", "(Lnet/evletro/push/data/NotificationLine;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [2];
			// Both arguments are existing Java objects passed by handle, so this method creates no
			// local references of its own and frees none.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_subscribeLine_Lnet_evletro_push_data_NotificationLine_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for subscribeLines, the list form of subscribeLine.
		/// </summary>
		static Delegate? cb_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		static Delegate GetSubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ == null)
				cb_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_);
			return cb_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// JavaList.FromJniHandle with DoNotTransfer presents the incoming java.util.List as a
		/// managed IList of NotificationLine while Java keeps its reference.
		/// </summary>
		static IntPtr n_SubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationLine>? p0 = global::Android.Runtime.JavaList<global::Net.Evletro.Push.Data.NotificationLine>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubscribeLines (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// subscribeLines method ID; the Java parameter type is the raw java/util/List, so the
		/// element type exists only on the managed side.
		/// </summary>
		IntPtr id_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? SubscribeLines (global::System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationLine>? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "subscribeLines", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// ToLocalJniHandle turns the managed list into a java.util.List local reference that
			// this method owns, which is why it is deleted after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Net.Evletro.Push.Data.NotificationLine>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_subscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			// Released only after the result has been wrapped; the list argument is no longer
			// needed once the Java call has returned.
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for subscribeStop, taking a NotificationStop plus the continuation.
		/// </summary>
		static Delegate? cb_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_;
		static Delegate GetSubscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_ == null)
				cb_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SubscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_);
			return cb_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Wraps the borrowed NotificationStop handle and the continuation, then forwards them to
		/// SubscribeStop on the managed peer.
		/// </summary>
		static IntPtr n_SubscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Evletro.Push.Data.NotificationStop? p0 = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.Data.NotificationStop> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubscribeStop (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// subscribeStop method ID, with net/evletro/push/data/NotificationStop as the first
		/// parameter type in the lookup signature.
		/// </summary>
		IntPtr id_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? SubscribeStop (global::Net.Evletro.Push.Data.NotificationStop? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "subscribeStop", "(Lnet/evletro/push/data/NotificationStop;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [2];
			// Same argument rule as the other single-object methods: a null argument becomes
			// IntPtr.Zero, and otherwise the existing handle is borrowed.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_subscribeStop_Lnet_evletro_push_data_NotificationStop_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for subscribeStops, the list form of subscribeStop.
		/// </summary>
		static Delegate? cb_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		static Delegate GetSubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ == null)
				cb_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_);
			return cb_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Exposes the incoming java.util.List as a managed IList of NotificationStop without
		/// taking over Java's reference.
		/// </summary>
		static IntPtr n_SubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationStop>? p0 = global::Android.Runtime.JavaList<global::Net.Evletro.Push.Data.NotificationStop>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubscribeStops (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for subscribeStops, looked up with
		/// (Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;.
		/// </summary>
		IntPtr id_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? SubscribeStops (global::System.Collections.Generic.IList<global::Net.Evletro.Push.Data.NotificationStop>? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "subscribeStops", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// Converts the managed list to a java.util.List local reference; this method owns it
			// until the DeleteLocalRef after the call.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Net.Evletro.Push.Data.NotificationStop>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_subscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for subscribeTrip. It takes the same NotificationConnectionOrTrip type as
		/// subscribeConnection but targets a different Java method.
		/// </summary>
		static Delegate? cb_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_;
		static Delegate GetSubscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ == null)
				cb_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_SubscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_);
			return cb_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Wraps the borrowed data object and continuation and calls SubscribeTrip, not
		/// SubscribeConnection, on the managed peer.
		/// </summary>
		static IntPtr n_SubscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Net.Evletro.Push.Data.NotificationConnectionOrTrip? p0 = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.Data.NotificationConnectionOrTrip> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SubscribeTrip (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// subscribeTrip method ID. It is kept apart from the subscribeConnection ID because JNI
		/// identifies a method by its name as well as its signature.
		/// </summary>
		IntPtr id_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? SubscribeTrip (global::Net.Evletro.Push.Data.NotificationConnectionOrTrip? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "subscribeTrip", "(Lnet/evletro/push/data/NotificationConnectionOrTrip;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			JValue* __args = stackalloc JValue [2];
			// Both arguments are borrowed handles, with IntPtr.Zero standing for a null managed
			// argument.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_subscribeTrip_Lnet_evletro_push_data_NotificationConnectionOrTrip_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for unsubscribeConnections, whose list holds java.lang.Long elements instead of
		/// data objects.
		/// </summary>
		static Delegate? cb_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		static Delegate GetUnsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_ == null)
				cb_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UnsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_);
			return cb_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// FromJniHandle with DoNotTransfer presents the incoming list as a managed IList of
		/// Java.Lang.Long, leaving ownership with Java.
		/// </summary>
		static IntPtr n_UnsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UnsubscribeConnections (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for unsubscribeConnections; the list parameter is the raw java/util/List type.
		/// </summary>
		IntPtr id_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? UnsubscribeConnections (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "unsubscribeConnections", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// Builds a java.util.List local reference from the managed Long list, and deletes it
			// once the call has returned and the result has been wrapped.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_unsubscribeConnections_Ljava_util_List_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for unsubscribeLines, with the same Long-list shape as unsubscribeConnections.
		/// </summary>
		static Delegate? cb_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		static Delegate GetUnsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ == null)
				cb_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UnsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_);
			return cb_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Borrows the list and the continuation and calls UnsubscribeLines on the managed peer.
		/// </summary>
		static IntPtr n_UnsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UnsubscribeLines (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// unsubscribeLines method ID, cached after the first lookup.
		/// </summary>
		IntPtr id_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? UnsubscribeLines (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "unsubscribeLines", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// The list reference created here is owned by this method and freed after the call,
			// unlike the borrowed continuation handle.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_unsubscribeLines_Ljava_util_List_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for unsubscribeStops, with the same Long-list shape.
		/// </summary>
		static Delegate? cb_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		static Delegate GetUnsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ == null)
				cb_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UnsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_);
			return cb_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Wraps the incoming Long list and the continuation without ownership and forwards them to
		/// UnsubscribeStops.
		/// </summary>
		static IntPtr n_UnsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UnsubscribeStops (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// unsubscribeStops method ID for this instance's class.
		/// </summary>
		IntPtr id_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? UnsubscribeStops (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "unsubscribeStops", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// Same list handling as the other list methods: converted to a local reference, passed
			// as the first JValue, then deleted after the result is wrapped.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_unsubscribeStops_Ljava_util_List_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for unsubscribeTrips, the last of the Long-list methods.
		/// </summary>
		static Delegate? cb_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		static Delegate GetUnsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_ == null)
				cb_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UnsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_);
			return cb_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Borrows the list and the continuation and calls UnsubscribeTrips on the managed peer.
		/// </summary>
		static IntPtr n_UnsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UnsubscribeTrips (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// unsubscribeTrips method ID; IntPtr.Zero until first use.
		/// </summary>
		IntPtr id_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? UnsubscribeTrips (global::System.Collections.Generic.IList<global::Java.Lang.Long>? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "unsubscribeTrips", "(Ljava/util/List;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// The java.util.List built from p0 is this method's own local reference and is
			// released once CallObjectMethod has returned.
			IntPtr native_p0 = global::Android.Runtime.JavaList<global::Java.Lang.Long>.ToLocalJniHandle (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_unsubscribeTrips_Ljava_util_List_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

#pragma warning disable 0169
		/// <summary>
		/// Delegate for updateToken, which has the same string-plus-continuation shape as register.
		/// </summary>
		static Delegate? cb_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_;
		static Delegate GetUpdateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_Handler ()
		{
			if (cb_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_ == null)
				cb_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_UpdateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_);
			return cb_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_;
		}

		/// <summary>
		/// Reads the incoming java.lang.String as a managed string while Java keeps its reference,
		/// then passes it with the wrapped continuation to UpdateToken.
		/// </summary>
		static IntPtr n_UpdateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::Net.Evletro.Push.IController __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Kotlin.Coroutines.IContinuation? p1 = global::Java.Lang.Object.GetObject<global::Kotlin.Coroutines.IContinuation> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UpdateToken (p0, p1));
		}
#pragma warning restore 0169

		/// <summary>
		/// updateToken method ID, looked up with
		/// (Ljava/lang/String;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;.
		/// </summary>
		IntPtr id_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_;
		public unsafe global::Java.Lang.Object? UpdateToken (string? p0, global::Kotlin.Coroutines.IContinuation? p1)
		{
			if (id_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_ == IntPtr.Zero)
				id_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_ = JNIEnv.GetMethodID (class_ref, "updateToken", "(Ljava/lang/String;Lkotlin/coroutines/Continuation;)Ljava/lang/Object;");
			// Creates a Java string from p0 as a local reference this method owns, mirroring
			// register; it is deleted once the call has returned and the result has been wrapped.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			global::Java.Lang.Object __result = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (JNIEnv.CallObjectMethod (Handle, id_updateToken_Ljava_lang_String_Lkotlin_coroutines_Continuation_, __args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}

	}
}
