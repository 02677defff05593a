/*
 * Wraps a Java HTTP response object so managed code can create one from a status code, request
 * time, header map and body. It can read those values back along with a response time. The
 * constructor and Copy build JNI arguments and call Java through the shared static _members table.
 * They then release local references and copy the body back. Getters and componentN methods call a
 * Java method by name and signature and wrap what comes back. Headers map each name to a list of
 * strings, so one header name can carry several values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;
using Net.Evletro.Common.Http;
using Net.Evletro.Common.Util;
namespace Net.Evletro.Common.Http {
	/// <java-name>net/evletro/common/http/HTTPResponse</java-name>
	[Register ("net/evletro/common/http/HTTPResponse", DoNotGenerateAcw=true)]
	public sealed class HTTPResponse : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, taken from _members; it hides the base class member of the
		/// same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Gives the base class the one static _members table, which every instance shares.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peers do not carry JavaInterop1 attributes.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peers do not carry JavaInterop1 attributes.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			// Reports the same class handle as class_ref, while ThresholdType reports the managed
			// type registered alongside it in _members.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peers do not carry JavaInterop1 attributes.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java response that already exists, for example one returned by Copy; the
		/// transfer flag decides whether this wrapper owns the reference.
		/// </summary>
		internal HTTPResponse (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register (
			".ctor",
			"(Lnet/evletro/common/http/HTTPStatusCode;Lnet/evletro/common/util/DateTime;Ljava/util/Map;[B)V",
			""
		)]
		public unsafe HTTPResponse (global::Net.Evletro.Common.Http.HTTPStatusCode? statusCode, global::Net.Evletro.Common.Util.DateTime? requestTime, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? headers, byte[]? body) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached when the base call returns, construction stops,
			// so no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// The header dictionary becomes a single Java map local reference that this method
			// owns until the finally block.
			var native_headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headers);
			var native_body = JNIEnv.NewArray (body);
			try {
				var __args = stackalloc JniArgumentValue [4];
				// Status code and request time are already Java object wrappers, so their own
				// handles go in directly, or zero for null. No local reference is made for them,
				// which is why the finally block frees only headers and body.
				__args [0] = new JniArgumentValue (statusCode == null ? IntPtr.Zero : statusCode.Handle);
				__args [1] = new JniArgumentValue (requestTime == null ? IntPtr.Zero : requestTime.Handle);
				__args [2] = new JniArgumentValue (native_headers);
				__args [3] = new JniArgumentValue (native_body);
				// The start call allocates the Java object and SetHandle binds this wrapper to it,
				// taking over the returned reference; only then does the finish call run the Java
				// constructor with the four arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/evletro/common/http/HTTPStatusCode;Lnet/evletro/common/util/DateTime;Ljava/util/Map;[B)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/evletro/common/http/HTTPStatusCode;Lnet/evletro/common/util/DateTime;Ljava/util/Map;[B)V", this, __args);
			} finally {
				// This runs even if the Java constructor throws, so the headers and body
				// references are always released.
				JNIEnv.DeleteLocalRef (native_headers);
				if (body != null) {
					// Copies the Java array back into the caller's body array before freeing it,
					// so changes made on the Java side are visible; this is skipped for a null
					// body, since there is no managed array to fill.
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				// All four arguments went to Java as raw handles, so each managed object is kept
				// reachable until the call has returned; otherwise the GC could release a handle
				// while Java is still using it.
				GC.KeepAlive (statusCode);
				GC.KeepAlive (requestTime);
				GC.KeepAlive (headers);
				GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// Each read asks Java again and wraps the returned map, taking over the local reference;
		/// one header name can map to several values.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? Headers {
			[Register ("getHeaders", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getHeaders.()Ljava/util/Map;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the returned Java DateTime and takes over its local reference.
		/// </summary>
		public unsafe global::Net.Evletro.Common.Util.DateTime? RequestTime {
			[Register ("getRequestTime", "()Lnet/evletro/common/util/DateTime;", "")]
			get {
				const string __id = "getRequestTime.()Lnet/evletro/common/util/DateTime;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Util.DateTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// No constructor or Copy parameter sets this value; it comes only from the Java object.
		/// </summary>
		public unsafe global::Net.Evletro.Common.Util.DateTime? ResponseTime {
			[Register ("getResponseTime", "()Lnet/evletro/common/util/DateTime;", "")]
			get {
				const string __id = "getResponseTime.()Lnet/evletro/common/util/DateTime;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Util.DateTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the returned Java status code object and takes over its local reference.
		/// </summary>
		public unsafe global::Net.Evletro.Common.Http.HTTPStatusCode? StatusCode {
			[Register ("getStatusCode", "()Lnet/evletro/common/http/HTTPStatusCode;", "")]
			get {
				const string __id = "getStatusCode.()Lnet/evletro/common/http/HTTPStatusCode;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPStatusCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPResponse']/method[@name='component1' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component1", "()Lnet/evletro/common/http/HTTPStatusCode;", "")]
		public unsafe global::Net.Evletro.Common.Http.HTTPStatusCode? Component1 ()
		{
			// The four componentN methods follow the constructor's parameter order: status code,
			// request time, headers, body. ResponseTime has no component method here. Each
			// converts its result the same way as the matching getter.
			const string __id = "component1.()Lnet/evletro/common/http/HTTPStatusCode;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPStatusCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPResponse']/method[@name='component2' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component2", "()Lnet/evletro/common/util/DateTime;", "")]
		public unsafe global::Net.Evletro.Common.Util.DateTime? Component2 ()
		{
			const string __id = "component2.()Lnet/evletro/common/util/DateTime;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Util.DateTime> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPResponse']/method[@name='component3' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component3", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? Component3 ()
		{
			const string __id = "component3.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPResponse']/method[@name='component4' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component4", "()[B", "")]
		public unsafe byte[]? Component4 ()
		{
			const string __id = "component4.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Converts the Java byte array to a managed byte[] and releases its local reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Calls the Java copy method with all four constructor values and wraps the HTTPResponse
		/// it returns. Every value must be passed: to replace only the body with newBytes, call
		/// Copy(StatusCode, RequestTime, Headers, newBytes). The response time is not a parameter.
		/// Cleanup mirrors the constructor.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register (
			"copy",
			"(Lnet/evletro/common/http/HTTPStatusCode;Lnet/evletro/common/util/DateTime;Ljava/util/Map;[B)Lnet/evletro/common/http/HTTPResponse;",
			""
		)]
		public unsafe global::Net.Evletro.Common.Http.HTTPResponse? Copy (global::Net.Evletro.Common.Http.HTTPStatusCode? statusCode, global::Net.Evletro.Common.Util.DateTime? requestTime, global::System.Collections.Generic.IDictionary<string, global::System.Collections.Generic.IList<string>>? headers, byte[]? body)
		{
			var native_headers = global::Android.Runtime.JavaDictionary<string, global::System.Collections.Generic.IList<string>>.ToLocalJniHandle (headers);
			var native_body = JNIEnv.NewArray (body);
			try {
				var __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (statusCode == null ? IntPtr.Zero : statusCode.Handle);
				__args [1] = new JniArgumentValue (requestTime == null ? IntPtr.Zero : requestTime.Handle);
				__args [2] = new JniArgumentValue (native_headers);
				__args [3] = new JniArgumentValue (native_body);
				const string __id = "copy.(Lnet/evletro/common/http/HTTPStatusCode;Lnet/evletro/common/util/DateTime;Ljava/util/Map;[B)Lnet/evletro/common/http/HTTPResponse;";
				// This wrapper keeps its own handle; GetObject wraps whatever object Java returns
				// and takes over that local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPResponse> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_headers);
				if (body != null) {
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				GC.KeepAlive (statusCode);
				GC.KeepAlive (requestTime);
				GC.KeepAlive (headers);
				GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// Each call converts the Java body array to a new managed byte[] and releases the local
		/// reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("getBody", "()[B", "")]
		public unsafe byte[]? GetBody ()
		{
			const string __id = "getBody.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		/// <summary>
		/// Returns the managed form of the string from the Java logString method and releases the
		/// local reference.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("logString", "()Ljava/lang/String;", "")]
		public unsafe string? LogString ()
		{
			const string __id = "logString.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static table pairing the Java class name with HTTPResponse; every member resolves its
		/// Java method through it, and all instances share it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/evletro/common/http/HTTPResponse", typeof (HTTPResponse));
	}
}
