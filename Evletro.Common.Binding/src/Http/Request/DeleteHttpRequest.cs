/*
 * Exposes the Java DeleteHttpRequest to .NET through JNI: managed code constructs it with a
 * payload, reads the payload back and supplies the request body. Construction creates the Java
 * object and then binds this wrapper to it, and Java calls to generateBody reach a managed
 * GenerateBody override through a cached delegate. DeleteHttpRequestInvoker wraps Java instances
 * with no managed subclass and forwards GenerateBody and LogTag to Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request
{
	[Register("net/evletro/common/http/request/DeleteHttpRequest", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[] { "PayloadType", "ResultType" })]
	public abstract class DeleteHttpRequest : EvletroHttpRequest
	{
		// Resolves this Java class's constructors and methods; every JNI call below goes through
		// it.
		private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/common/http/request/DeleteHttpRequest", typeof(DeleteHttpRequest));

		// Marshalling delegate for generateBody, created on first use by GetGenerateBodyHandler
		// and held statically so it stays reachable.
		private static Delegate cb_generateBody;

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

		protected DeleteHttpRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe DeleteHttpRequest(Java.Lang.Object payload) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "(Ljava/lang/Object;)V";

			// A nonzero handle means the Java object already exists and this wrapper is being
			// attached to it, so no second object is created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr nativePayload = JNIEnv.ToLocalJniHandle(payload);
			try
			{
				JniArgumentValue* arguments = stackalloc JniArgumentValue[1];
				arguments[0] = new JniArgumentValue(nativePayload);
				JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), arguments);
				SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance(signature, this, arguments);
			}
			finally
			{
				// Frees the payload's local reference even if construction throws; KeepAlive holds
				// the managed payload until the JNI calls are done.
				JNIEnv.DeleteLocalRef(nativePayload);
				GC.KeepAlive(payload);
			}
		}

		public unsafe Java.Lang.Object Payload
		{
			[Register("getPayload", "()Ljava/lang/Object;", "")]
			get
			{
				// Nonvirtual, so the getPayload declared on this Java class runs even if a
				// subclass overrides it.
				JniObjectReference result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPayload.()Ljava/lang/Object;", this, null);
				return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		private static Delegate GetGenerateBodyHandler()
		{
			if (cb_generateBody == null)
				cb_generateBody = JNINativeWrapper.CreateDelegate(new _JniMarshal_PP_L(n_GenerateBody));
			return cb_generateBody;
		}

		// Target of the cached delegate when Java calls generateBody on an object with a managed
		// override; DoNotTransfer leaves the caller's reference alone, and the result returns as a
		// new local reference.
		private static IntPtr n_GenerateBody(IntPtr jnienv, IntPtr native__this)
		{
			DeleteHttpRequest request = Java.Lang.Object.GetObject<DeleteHttpRequest>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle(request.GenerateBody());
		}

		[Register("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public abstract Java.Lang.Object GenerateBody();
	}

	/// <summary>
	/// Concrete wrapper for Java objects of this abstract class that have no managed subclass; its
	/// overrides call the Java implementations virtually.
	/// </summary>
	[Register("net/evletro/common/http/request/DeleteHttpRequest", DoNotGenerateAcw = true)]
	internal class DeleteHttpRequestInvoker : DeleteHttpRequest
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/common/http/request/DeleteHttpRequest", typeof(DeleteHttpRequestInvoker));

		public DeleteHttpRequestInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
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

		[Register("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public override unsafe Java.Lang.Object GenerateBody()
		{
			JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("generateBody.()Ljava/lang/Object;", this, null);
			return Java.Lang.Object.GetObject<Java.Lang.Object>(result.Handle, JniHandleOwnership.TransferLocalRef);
		}

		protected override unsafe string LogTag
		{
			[Register("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")]
			get
			{
				// The string conversion takes over and frees the returned local reference.
				JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("getLogTag.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
