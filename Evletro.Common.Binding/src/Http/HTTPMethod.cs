/*
 * Binds a Java enum of HTTP methods and exposes its five constants as static properties. Each
 * property reads the Java static field by name and type signature on every access and wraps the
 * returned reference as an HTTPMethod. These are the values Request.HttpMethod returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http {

	[global::Android.Runtime.Register ("net/evletro/common/http/HTTPMethod", DoNotGenerateAcw=true)]
	public sealed class HTTPMethod : global::Java.Lang.Enum {
		/// <summary>
		/// The static field IDs used by the constant properties are resolved through this cache
		/// from their name-plus-descriptor keys.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/HTTPMethod", typeof (HTTPMethod));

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

		/// <summary>
		/// Used by the runtime to wrap references, such as the static field values read below.
		/// </summary>
		internal HTTPMethod (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register ("GET")]
		public static global::Net.Evletro.Common.Http.HTTPMethod Get {
			get {
				// The key is the Java field name followed by its type descriptor, so the field
				// must keep that name and type in Java.
				const string __id = "GET.Lnet/evletro/common/http/HTTPMethod;";
				// Returns a local reference to the Java constant, which GetObject then takes over
				// so it is released.
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("POST")]
		public static global::Net.Evletro.Common.Http.HTTPMethod Post {
			get {
				// Same pattern as Get, reading field POST afresh on each access.
				const string __id = "POST.Lnet/evletro/common/http/HTTPMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PUT")]
		public static global::Net.Evletro.Common.Http.HTTPMethod Put {
			get {
				// Reads field PUT with the same HTTPMethod descriptor.
				const string __id = "PUT.Lnet/evletro/common/http/HTTPMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PATCH")]
		public static global::Net.Evletro.Common.Http.HTTPMethod Patch {
			get {
				// Reads field PATCH the same way.
				const string __id = "PATCH.Lnet/evletro/common/http/HTTPMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DELETE")]
		public static global::Net.Evletro.Common.Http.HTTPMethod Delete {
			get {
				// Reads field DELETE the same way.
				const string __id = "DELETE.Lnet/evletro/common/http/HTTPMethod;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
