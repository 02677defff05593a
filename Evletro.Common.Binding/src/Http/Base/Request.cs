/*
 * Base class for requests whose endpoint and log tag are supplied by managed subclasses and read
 * by Java code. Java calls to getEndPoint and getLogTag reach the n_ callbacks, which find the
 * managed peer and return its property as a new Java string. The header content type and HTTP
 * method travel the other way: managed code reads them by calling the Java getters. The callback
 * delegates are built on first use and kept in static fields for reuse.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Base {

	[global::Android.Runtime.Register ("net/evletro/common/http/base/Request", DoNotGenerateAcw=true)]
	public abstract class Request : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/base/Request", typeof (Request));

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

		protected Request (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built by GetGetEndPointHandler the first time it is found null, then reused. The runtime
		/// finds that method through the handler name in the Register attribute on EndPoint.
		/// </summary>
		static Delegate cb_getEndPoint;
#pragma warning disable 0169
		static Delegate GetGetEndPointHandler ()
		{
			if (cb_getEndPoint == null)
				cb_getEndPoint = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetEndPoint);
			return cb_getEndPoint;
		}

		/// <summary>
		/// Runs when Java calls getEndPoint. DoNotTransfer is used because the this-reference
		/// belongs to the caller, and NewString returns a fresh local reference that Java takes
		/// over.
		/// </summary>
		static IntPtr n_GetEndPoint (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.EndPoint);
		}
#pragma warning restore 0169

		static Delegate cb_getLogTag;
#pragma warning disable 0169
		static Delegate GetGetLogTagHandler ()
		{
			if (cb_getLogTag == null)
				cb_getLogTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogTag);
			return cb_getLogTag;
		}

		/// <summary>
		/// Same path as n_GetEndPoint, but for LogTag.
		/// </summary>
		static IntPtr n_GetLogTag (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.Request> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogTag);
		}
#pragma warning restore 0169

		/// <summary>
		/// Every managed subclass must supply these; their values are what Java receives through
		/// the callbacks above.
		/// </summary>
		protected abstract string EndPoint {
			[global::Android.Runtime.Register ("getEndPoint", "()Ljava/lang/String;", "GetGetEndPointHandler")] get;
		}

		protected abstract string LogTag {
			[global::Android.Runtime.Register ("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")] get;
		}

		protected virtual unsafe string HttpHeaderContentType {
			[global::Android.Runtime.Register ("getHttpHeaderContentType", "()Ljava/lang/String;", "GetGetHttpHeaderContentTypeHandler")]
			get {
				const string __id = "getHttpHeaderContentType.()Ljava/lang/String;";
				// Virtual call, so a Java override of getHttpHeaderContentType answers. The local
				// reference is released after conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		protected virtual unsafe global::Net.Evletro.Common.Http.HTTPMethod HttpMethod {
			[global::Android.Runtime.Register ("getHttpMethod", "()Lnet/evletro/common/http/HTTPMethod;", "GetGetHttpMethodHandler")]
			get {
				const string __id = "getHttpMethod.()Lnet/evletro/common/http/HTTPMethod;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Wraps the returned enum constant and takes over its local reference.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
