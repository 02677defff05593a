/*
 * Binds the Java JsonPostHttpRequest, a PostHttpRequest with a Java-side generateBody, for use
 * from .NET. Construction hands the payload to the Java constructor and binds the new object to
 * this wrapper, releasing the payload's local reference afterwards. GenerateBody calls go to Java
 * virtually, and Java calls back into a managed override through n_GenerateBody via a cached
 * delegate. The invoker type wraps Java instances lacking a managed subclass and forwards
 * getLogTag.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request
{
	[Register("net/evletro/common/http/request/JsonPostHttpRequest", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[] { "PayloadType", "ResponseType" })]
	public abstract class JsonPostHttpRequest : PostHttpRequest
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/common/http/request/JsonPostHttpRequest", typeof(JsonPostHttpRequest));

		// Lazily created marshalling delegate for generateBody callbacks, shared by all instances.
		private static Delegate cb_generateBody;

		// JNI handle of the Java class, taken from the same peer members that resolve every call
		// here.
		internal static IntPtr class_ref
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass
		{
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		// Attaches to a Java object that already exists; transfer decides whether the JNI
		// reference passed in is taken over.
		protected JsonPostHttpRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe JsonPostHttpRequest(Java.Lang.Object payload) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/Object;)V";

			// Nothing more to do when construction is attaching to an existing Java object.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr nativePayload = JNIEnv.ToLocalJniHandle(payload);
			try
			{
				JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
				arguments[0] = new JniArgumentValue(nativePayload);
				// Starting creation with the runtime type lets a managed subclass map to its own
				// Java class; the handle is set before FinishCreateInstance.
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), arguments);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, arguments);
			}
			finally
			{
				JNIEnv.DeleteLocalRef(nativePayload);
				// Holds the payload alive until the JNI calls using its reference have finished.
				GC.KeepAlive(payload);
			}
		}

		private static Delegate GetGenerateBodyHandler()
		{
			if (cb_generateBody == null)
				cb_generateBody = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GenerateBody));
			return cb_generateBody;
		}

		private static IntPtr n_GenerateBody(IntPtr jnienv, IntPtr native__this)
		{
			// Finds the managed peer for the Java object without taking ownership of the caller's
			// reference.
			JsonPostHttpRequest request = Java.Lang.Object.GetObject<JsonPostHttpRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(request.GenerateBody());
		}

		[Register("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public override unsafe Java.Lang.Object GenerateBody()
		{
			// Forwards to the Java generateBody with virtual dispatch and wraps the returned
			// reference.
			JniObjectReference result = _members.InstanceMethods.InvokeVirtualObjectMethod("generateBody.()Ljava/lang/Object;", this, null);
			return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}
	}

	[Register("net/evletro/common/http/request/JsonPostHttpRequest", DoNotGenerateAcw = true)]
	internal class JsonPostHttpRequestInvoker : JsonPostHttpRequest
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/common/http/request/JsonPostHttpRequest", typeof(JsonPostHttpRequestInvoker));

		public JsonPostHttpRequestInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe string LogTag
		{
			[Register("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")]
			get
			{
				// Dispatched to the Java class that implements getLogTag; the string conversion
				// frees the returned local reference.
				JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("getLogTag.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
