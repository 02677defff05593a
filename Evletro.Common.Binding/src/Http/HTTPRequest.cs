/*
 * Wraps a Java HTTP request object so managed code can build one and read back its URL, headers,
 * method, body and timeout. Every member reaches Java through the single static _members table.
 * The constructor and Copy turn managed arguments into JNI local references and call the Java
 * constructor or copy method. They then free those references and copy the body array back. The
 * getters and componentN methods call a Java method by name and signature and wrap the returned
 * local reference. Instances come either from the public constructor or from the internal handle
 * constructor, which wraps a Java object that already exists.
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
	/// <java-name>net/evletro/common/http/HTTPRequest</java-name>
	[Register ("net/evletro/common/http/HTTPRequest", DoNotGenerateAcw=true)]
	public sealed class HTTPRequest : global::Java.Lang.Object {
		/// <summary>
		/// JNI handle of the Java class, read from the shared _members table; it hides the base
		/// class member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the static _members table to the base class, so every instance reports the same
		/// object.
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
			// Returns the same class handle as class_ref; ThresholdType below returns the managed
			// type that _members was created with.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2026:RequiresUnreferencedCode", Justification = "Managed peers do not carry JavaInterop1 attributes.")]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists, such as one returned by Copy; the ownership
		/// flag says whether this wrapper takes over the passed reference.
		/// </summary>
		internal HTTPRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register (
			".ctor",
			"(Ljava/lang/String;Ljava/util/Map;Lnet/evletro/common/http/HTTPMethod;[BI)V",
			""
		)]
		public unsafe HTTPRequest (string? url, global::System.Collections.Generic.IDictionary<string, string>? headers, global::Net.Evletro.Common.Http.HTTPMethod? requestMethod, byte[]? body, int timeOutSeconds) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with no Java object; if a handle is present by now, a Java peer
			// is already attached, so construction stops and no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			// Each managed argument that needs converting gets a JNI local reference here; those
			// references must be released in the finally block, because the JNI local reference
			// table is limited.
			var native_url = JNIEnv.NewString (url);
			var native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			var native_body = JNIEnv.NewArray (body);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_headers);
				// A null method becomes a zero handle, which Java receives as null; no local
				// reference is made, since the wrapper already holds its own handle.
				__args [2] = new JniArgumentValue (requestMethod == null ? IntPtr.Zero : requestMethod.Handle);
				__args [3] = new JniArgumentValue (native_body);
				__args [4] = new JniArgumentValue (timeOutSeconds);
				// Creation happens in two steps: the start call allocates the Java object, then
				// SetHandle binds this wrapper to it and takes over the returned local reference.
				// Only after that does the finish call run the Java constructor with the five
				// arguments, so the wrapper is bound before the constructor runs.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Lnet/evletro/common/http/HTTPMethod;[BI)V", this.GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;Ljava/util/Map;Lnet/evletro/common/http/HTTPMethod;[BI)V", this, __args);
			} finally {
				// This runs whether or not the Java constructor throws, so the url and headers
				// references are released on failure too.
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_headers);
				if (body != null) {
					// Copies the Java array back into the caller's body array before freeing it,
					// so any bytes the Java side wrote show up in the managed array; this is
					// skipped when body is null, as there is nothing to copy into.
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				// Only raw handles went to Java, so these calls keep the managed wrappers and
				// array reachable until the JNI call has finished; without them the GC could
				// collect a wrapper and release its handle mid-call.
				GC.KeepAlive (headers);
				GC.KeepAlive (requestMethod);
				GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// Each read calls the Java getter again and wraps the Java map it returns in a dictionary,
		/// taking over the local reference so the caller has nothing to free.
		/// </summary>
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Headers {
			[Register ("getHeaders", "()Ljava/util/Map;", "")]
			get {
				const string __id = "getHeaders.()Ljava/util/Map;";
				// The id joins the Java method name and its JNI signature with a dot; _members
				// uses it to find the method to call.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Wraps the returned Java object as an HTTPMethod and takes over its local reference.
		/// </summary>
		public unsafe global::Net.Evletro.Common.Http.HTTPMethod? RequestMethod {
			[Register ("getRequestMethod", "()Lnet/evletro/common/http/HTTPMethod;", "")]
			get {
				const string __id = "getRequestMethod.()Lnet/evletro/common/http/HTTPMethod;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returns the Java int directly; a primitive result leaves no reference to free.
		/// </summary>
		public unsafe int TimeOutSeconds {
			[Register ("getTimeOutSeconds", "()I", "")]
			get {
				const string __id = "getTimeOutSeconds.()I";
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// Converts the returned Java string to a managed string and releases the local reference.
		/// </summary>
		public unsafe string? Url {
			[Register ("getUrl", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getUrl.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPRequest']/method[@name='component1' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component1", "()Ljava/lang/String;", "")]
		public unsafe string? Component1 ()
		{
			// The five componentN methods call Java methods of those names. Their return types
			// follow the constructor's parameter order (url, headers, method, body, timeout), and
			// each converts its result the same way as the matching getter.
			const string __id = "component1.()Ljava/lang/String;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPRequest']/method[@name='component2' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component2", "()Ljava/util/Map;", "")]
		public unsafe global::System.Collections.Generic.IDictionary<string, string>? Component2 ()
		{
			const string __id = "component2.()Ljava/util/Map;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPRequest']/method[@name='component3' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component3", "()Lnet/evletro/common/http/HTTPMethod;", "")]
		public unsafe global::Net.Evletro.Common.Http.HTTPMethod? Component3 ()
		{
			const string __id = "component3.()Lnet/evletro/common/http/HTTPMethod;";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPMethod> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPRequest']/method[@name='component4' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component4", "()[B", "")]
		public unsafe byte[]? Component4 ()
		{
			const string __id = "component4.()[B";
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
			// Converts the Java byte array to a managed byte[] and releases its local reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http']/class[@name='HTTPRequest']/method[@name='component5' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register ("component5", "()I", "")]
		public unsafe int Component5 ()
		{
			const string __id = "component5.()I";
			var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			return __rm;
		}

		/// <summary>
		/// Calls the Java copy method with all five values and wraps the HTTPRequest it returns.
		/// This layer has no defaults, so changing one value means passing the others too. For
		/// example, to change only the timeout to 30, call Copy(Url, Headers, RequestMethod,
		/// GetBody(), 30). Argument conversion and cleanup match the constructor.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2046:'RequiresUnreferencedCodeAttribute' annotations must match across all interface implementations or overrides.", Justification = "TODO")]
		[Register (
			"copy",
			"(Ljava/lang/String;Ljava/util/Map;Lnet/evletro/common/http/HTTPMethod;[BI)Lnet/evletro/common/http/HTTPRequest;",
			""
		)]
		public unsafe global::Net.Evletro.Common.Http.HTTPRequest? Copy (string? url, global::System.Collections.Generic.IDictionary<string, string>? headers, global::Net.Evletro.Common.Http.HTTPMethod? requestMethod, byte[]? body, int timeOutSeconds)
		{
			var native_url = JNIEnv.NewString (url);
			var native_headers = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (headers);
			var native_body = JNIEnv.NewArray (body);
			try {
				var __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_url);
				__args [1] = new JniArgumentValue (native_headers);
				__args [2] = new JniArgumentValue (requestMethod == null ? IntPtr.Zero : requestMethod.Handle);
				__args [3] = new JniArgumentValue (native_body);
				__args [4] = new JniArgumentValue (timeOutSeconds);
				const string __id = "copy.(Ljava/lang/String;Ljava/util/Map;Lnet/evletro/common/http/HTTPMethod;[BI)Lnet/evletro/common/http/HTTPRequest;";
				// Unlike the constructor, this does not rebind this wrapper; the result is
				// whatever object Java returns, wrapped by GetObject, which takes over the local
				// reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.HTTPRequest> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_url);
				JNIEnv.DeleteLocalRef (native_headers);
				if (body != null) {
					JNIEnv.CopyArray (native_body, body);
					JNIEnv.DeleteLocalRef (native_body);
				}
				GC.KeepAlive (headers);
				GC.KeepAlive (requestMethod);
				GC.KeepAlive (body);
			}
		}

		/// <summary>
		/// The body is read through a method rather than a property; each call converts the Java
		/// array to a managed byte[].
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
		/// Converts the string built by the Java logString method and releases the local reference.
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
		/// Static table holding the Java class name and the managed type; every member looks up and
		/// calls Java through it, and all instances share it.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/evletro/common/http/HTTPRequest", typeof (HTTPRequest));
	}
}
