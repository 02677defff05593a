/*
 * Wraps the abstract Java class net/evletro/common/http/base/PostRequest, a subclass of Request,
 * and lets managed subclasses take part in both directions. Managed reads of HttpHeaderContentType
 * and HttpMethod reach the Java getters through _members. Java calls to getHttpHeaderContentType
 * and getHttpMethod come back through handler methods named in the Register attributes. Those
 * handlers build a delegate once, cache it, and forward to the property on the managed peer, so
 * Java sees any managed override of either property. The constructors create the Java object the
 * same way as the subclass wrappers, skipping creation when a handle is already attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Base {
	[global::Android.Runtime.Register ("net/evletro/common/http/base/PostRequest", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080:UnrecognizedReflectionPattern", Justification = "Trimming analyzer false positive.")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"PayloadType", "ResponseType"})]
	public abstract class PostRequest : global::Net.Evletro.Common.Http.Base.Request {
		// Metadata.xml XPath class reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostRequest']"
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		// Wraps an existing Java object. The transfer value decides whether this peer owns the
		// reference it is given.
		protected PostRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Keyed on PostRequest's JNI name, and used for construction, class lookup and the two
		// getters.
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/http/base/PostRequest", typeof (PostRequest));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostRequest']/constructor[@name='PostRequest' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe PostRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already bound to this peer, so none is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() makes a managed subclass get its own Java counterpart rather than a plain
			// PostRequest.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostRequest']/constructor[@name='PostRequest' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe PostRequest (global::Java.Lang.Object payload) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The payload is passed as a local JNI reference that is only valid during this
			// constructor.
			var __p0 = JNIEnv.ToLocalJniHandle (payload);
			try {

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
			} finally {
				// Freed even if construction throws. KeepAlive below keeps payload's Java object
				// alive until the call is done with it.
				JNIEnv.DeleteLocalRef (__p0);
				GC.KeepAlive (payload);
			}
		}

		// Holds the delegate once it has been created, so later handler requests reuse it. It
		// stays null until the first request.
		static Delegate? cb_getHttpHeaderContentType;
#pragma warning disable 0169
		// Reached by name through the Register attribute on HttpHeaderContentType, so it only
		// looks unused. Renaming or removing it cuts the route from Java back to managed code.
		static Delegate GetGetHttpHeaderContentTypeHandler ()
		{
			if (cb_getHttpHeaderContentType == null)
				cb_getHttpHeaderContentType = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHttpHeaderContentType);
			return cb_getHttpHeaderContentType;
		}

		static IntPtr n_GetHttpHeaderContentType (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because native__this belongs to the Java caller and the peer only
			// borrows it.
			var __this = global::Java.Lang.Object.GetObject<Net.Evletro.Common.Http.Base.PostRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the property, which may be a managed override, and returns a new local Java
			// string for JNI to hand back.
			return JNIEnv.NewString (__this.HttpHeaderContentType);
		}
#pragma warning restore 0169

		static Delegate? cb_getHttpMethod;
#pragma warning disable 0169
		static Delegate GetGetHttpMethodHandler ()
		{
			if (cb_getHttpMethod == null)
				cb_getHttpMethod = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetHttpMethod);
			// Built the same way as the content-type handler, wrapping n_GetHttpMethod.
			return cb_getHttpMethod;
		}

		static IntPtr n_GetHttpMethod (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<Net.Evletro.Common.Http.Base.PostRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new local reference to the HTTPMethod's Java object, or zero when the
			// property is null.
			return JNIEnv.ToLocalJniHandle (__this.HttpMethod);
		}
#pragma warning restore 0169

		protected override unsafe string HttpHeaderContentType {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostRequest']/method[@name='getHttpHeaderContentType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHttpHeaderContentType", "()Ljava/lang/String;", "GetGetHttpHeaderContentTypeHandler")]
			get {
				const string __id = "getHttpHeaderContentType.()Ljava/lang/String;";

				// Calls the Java getter. Unlike the invoker's abstract calls, these getters have a
				// Java body in PostRequest itself.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		protected override unsafe global::Net.Evletro.Common.Http.HTTPMethod HttpMethod {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostRequest']/method[@name='getHttpMethod' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getHttpMethod", "()Lnet/evletro/common/http/HTTPMethod;", "GetGetHttpMethodHandler")]
			get {
				const string __id = "getHttpMethod.()Lnet/evletro/common/http/HTTPMethod;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The HTTPMethod wrapper takes ownership of the returned local reference, and a
				// null result gives null.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
