/*
 * Exposes a Java abstract HTTP request class to managed code and lets managed subclasses supply
 * its overridable members. Calls go two ways. Managed properties and methods forward to Java
 * through the shared _members table. The static n_ methods receive calls made from Java, look up
 * the managed peer for the native this pointer and run its override. Each n_ method is reached
 * through a cached delegate whose getter is named in the matching Register attribute. A Java
 * object is either created by the parameterless constructor or wrapped by the handle constructor,
 * and the invoker class stands in for Java instances that have no managed subclass.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request
{
	[Register("net/evletro/common/http/request/EvletroHttpRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] {"ResultType"})]
	public abstract partial class EvletroHttpRequest : global::Java.Lang.Object
	{
		// Cached marshaling delegate for n_GetLogTag; it stays null until GetGetLogTagHandler is
		// first called and is then reused for every later request.
		static Delegate cb_getLogTag;
		#pragma warning disable 0169
		// Named as the connector in the LogTag Register attribute, so the runtime calls it when
		// routing Java's getLogTag to managed overrides.
		static Delegate GetGetLogTagHandler ()
		{
			if (cb_getLogTag == null)
				cb_getLogTag = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetLogTag);
			return cb_getLogTag;
		}

		// Entry point for Java calls to getLogTag on a managed subclass instance; it returns the
		// override's value to Java as a new local Java string.
		static IntPtr n_GetLogTag (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the this reference belongs to the Java caller, so the lookup
			// must not release it.
			global::Net.Evletro.Common.Http.Request.EvletroHttpRequest __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.LogTag);
		}
		#pragma warning restore 0169

		// Abstract, so every concrete managed subclass must supply it; the invoker class below
		// forwards it back to Java for instances created on the Java side.
		protected abstract string LogTag {
			[Register ("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")] get;
		}

		// Raw handle of the Java class, for code that needs the class itself rather than an
		// instance.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Returns the table that ties this managed type to its Java class; every forwarding call
		// in this class looks up its Java method through it.
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// The Java class and managed type the runtime uses as this binding level's dispatch
		// boundary; subclasses with their own table override both.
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

		// Wraps an existing Java object; transfer says whether this wrapper takes over the given
		// reference or leaves it with the caller.
		protected EvletroHttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Static, so one table is shared by all instances; the invoker subclass keeps its own
		// table for the same Java class.
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/EvletroHttpRequest", typeof (EvletroHttpRequest));

		// Creates a new Java object and binds it to this managed instance in three ordered steps.
		[Register (".ctor", "()V", "")]
		public unsafe EvletroHttpRequest () : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the runtime builds this managed object for an instance
			// Java created, so no second Java object is made.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Allocates the Java object for the runtime type from GetType(), so a managed subclass
			// gets its own registered Java class; the constructor has not run yet.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is bound before the Java constructor runs, so callbacks made during
			// construction can find this managed peer; TransferLocalRef lets the wrapper take over
			// and release the local reference.
			SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java no-argument constructor on the already bound object.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		// Cached delegate for n_OnResponseParsed_Ljava_lang_Object_, built on first request like
		// the LogTag one.
		static Delegate cb_onResponseParsed_Ljava_lang_Object_;
		#pragma warning disable 0169
		static Delegate GetOnResponseParsed_Ljava_lang_Object_Handler ()
		{
			if (cb_onResponseParsed_Ljava_lang_Object_ == null)
				cb_onResponseParsed_Ljava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_OnResponseParsed_Ljava_lang_Object_);
			return cb_onResponseParsed_Ljava_lang_Object_;
		}

		// Java-to-managed path for onResponseParsed: both incoming references stay owned by Java,
		// and the override's result goes back as a new local reference, or zero for null.
		static IntPtr n_OnResponseParsed_Ljava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Net.Evletro.Common.Http.Request.EvletroHttpRequest __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object response = global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (native_response, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.OnResponseParsed (response);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		// By default this calls Java's onResponseParsed. If a managed subclass overrides it and
		// calls base, the virtual-invoke helper calls this Java class's implementation directly
		// instead of dispatching again, so the call does not loop back into the override.
		[Register ("onResponseParsed", "(Ljava/lang/Object;)Ljava/lang/Object;", "GetOnResponseParsed_Ljava_lang_Object_Handler")]
		protected virtual unsafe global::Java.Lang.Object OnResponseParsed (global::Java.Lang.Object response)
		{
			// Makes a separate local reference for the argument, which the finally block releases
			// whether or not the call throws.
			IntPtr native_response = JNIEnv.ToLocalJniHandle (response);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_response);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("onResponseParsed.(Ljava/lang/Object;)Ljava/lang/Object;", this, __args);
				// The wrapper takes over the returned local reference, so no explicit delete is
				// needed here.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_response);
				// Keeps response reachable until the Java call has returned, so its Java object is
				// not released mid-call.
				GC.KeepAlive (response);
			}
		}
		static Delegate cb_parse_Lnet_evletro_common_http_data_EvletroHttpResponse_;
		#pragma warning disable 0169
		static Delegate GetParse_Lnet_evletro_common_http_data_EvletroHttpResponse_Handler ()
		{
			if (cb_parse_Lnet_evletro_common_http_data_EvletroHttpResponse_ == null)
				cb_parse_Lnet_evletro_common_http_data_EvletroHttpResponse_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_Parse_Lnet_evletro_common_http_data_EvletroHttpResponse_);
			return cb_parse_Lnet_evletro_common_http_data_EvletroHttpResponse_;
		}

		// Same Java-to-managed shape as onResponseParsed, with the argument wrapped as an
		// EvletroHttpResponse.
		static IntPtr n_Parse_Lnet_evletro_common_http_data_EvletroHttpResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_httpResponse)
		{
			global::Net.Evletro.Common.Http.Request.EvletroHttpRequest __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Net.Evletro.Common.Http.Data.EvletroHttpResponse httpResponse = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Data.EvletroHttpResponse> (native_httpResponse, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Object __ret = __this.Parse (httpResponse);
			return JNIEnv.ToLocalJniHandle (__ret);
		}
		#pragma warning restore 0169

		// Forwards to Java's parse by default; a null httpResponse is passed as Java null.
		[Register ("parse", "(Lnet/evletro/common/http/data/EvletroHttpResponse;)Ljava/lang/Object;", "GetParse_Lnet_evletro_common_http_data_EvletroHttpResponse_Handler")]
		protected virtual unsafe global::Java.Lang.Object Parse (global::Net.Evletro.Common.Http.Data.EvletroHttpResponse httpResponse)
		{
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the wrapper's own handle rather than a new local reference, which is why
				// the finally block only keeps the argument alive and deletes nothing.
				__args [0] = new JniArgumentValue (httpResponse == null ? IntPtr.Zero : ((global::Java.Lang.Object) httpResponse).Handle);
				global::Java.Interop.JniObjectReference __result = _members.InstanceMethods.InvokeVirtualObjectMethod ("parse.(Lnet/evletro/common/http/data/EvletroHttpResponse;)Ljava/lang/Object;", this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				GC.KeepAlive (httpResponse);
			}
		}
		static Delegate cb_getPath;
		#pragma warning disable 0169
		static Delegate GetGetPathHandler ()
		{
			if (cb_getPath == null)
				cb_getPath = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetPath);
			return cb_getPath;
		}

		static IntPtr n_GetPath (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Common.Http.Request.EvletroHttpRequest __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Path);
		}
		#pragma warning restore 0169

		// Overridable like Parse; the getter converts Java's string result to a managed string and
		// releases the local reference.
		protected virtual unsafe string Path {
			[Register ("getPath", "()Ljava/lang/String;", "GetGetPathHandler")] get {
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getPath.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Not overridable from managed code; it always calls this Java class's getClient through a
		// non-virtual call.
		public unsafe global::Net.Evletro.Common.Http.Client.EvletroHttpClient Client {
			[Register ("getClient", "()Lnet/evletro/common/http/client/EvletroHttpClient;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Client.EvletroHttpClient> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getClient.()Lnet/evletro/common/http/client/EvletroHttpClient;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Declared as the ILogger interface while the Java method returns the Logger type; the
		// returned object is wrapped through that interface.
		protected unsafe global::Net.Evletro.Common.Logger.ILogger Logger {
			[Register ("getLogger", "()Lnet/evletro/common/logger/Logger;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Logger.ILogger> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLogger.()Lnet/evletro/common/logger/Logger;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Non-virtual get and set pair over Java's getParsingType and setParsingType; the setter
		// passes null through as Java null.
		protected unsafe global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType ParsingType {
			[Register ("getParsingType", "()Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getParsingType.()Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setParsingType", "(Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setParsingType.(Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Same non-virtual get and set pattern as ParsingType, here for the content type.
		protected unsafe global::Net.Evletro.Common.Http.Client.EvletroHttpContentType HttpContentType {
			[Register ("getHttpContentType", "()Lnet/evletro/common/http/client/EvletroHttpContentType;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Client.EvletroHttpContentType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHttpContentType.()Lnet/evletro/common/http/client/EvletroHttpContentType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setHttpContentType", "(Lnet/evletro/common/http/client/EvletroHttpContentType;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHttpContentType.(Lnet/evletro/common/http/client/EvletroHttpContentType;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Same non-virtual get and set pattern as ParsingType, here for the protocol.
		protected unsafe global::Net.Evletro.Common.Http.Client.EvletroHttpProtocol HttpProtocol {
			[Register ("getHttpProtocol", "()Lnet/evletro/common/http/client/EvletroHttpProtocol;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Client.EvletroHttpProtocol> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHttpProtocol.()Lnet/evletro/common/http/client/EvletroHttpProtocol;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setHttpProtocol", "(Lnet/evletro/common/http/client/EvletroHttpProtocol;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHttpProtocol.(Lnet/evletro/common/http/client/EvletroHttpProtocol;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

		// Read and written through Java's getHttpResponseReturnType and setHttpResponseReturnType;
		// the value's type is EvletroHttpResponseDataType despite the property name.
		protected unsafe global::Net.Evletro.Common.Http.Client.EvletroHttpResponseDataType HttpResponseReturnType {
			[Register ("getHttpResponseReturnType", "()Lnet/evletro/common/http/client/EvletroHttpResponseDataType;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Client.EvletroHttpResponseDataType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getHttpResponseReturnType.()Lnet/evletro/common/http/client/EvletroHttpResponseDataType;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setHttpResponseReturnType", "(Lnet/evletro/common/http/client/EvletroHttpResponseDataType;)V", "")]
			set {
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setHttpResponseReturnType.(Lnet/evletro/common/http/client/EvletroHttpResponseDataType;)V", this, __args);
				} finally {
					GC.KeepAlive (value);
				}
			}
		}

	}

	[global::Android.Runtime.Register ("net/evletro/common/http/request/EvletroHttpRequest", DoNotGenerateAcw=true)]
	internal partial class EvletroHttpRequestInvoker : EvletroHttpRequest
	{

		/// <summary>
		/// Lets a Java instance be represented as the abstract EvletroHttpRequest; transfer follows
		/// the same rules as the base handle constructor.
		/// </summary>
		public EvletroHttpRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Calls getLogTag on the Java object itself, so the concrete Java subclass's
		/// implementation supplies the value.
		/// </summary>
		protected override unsafe string LogTag {
			[Register ("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")]
			get {
				const string __id = "getLogTag.()Ljava/lang/String;";

				try {
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Bound to the invoker type, so the runtime treats the invoker as its own dispatch level
		/// for the same Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/EvletroHttpRequest", typeof (EvletroHttpRequestInvoker));
	}
}
