/*
 * Binds an abstract Java request that carries a payload and builds a body from it, with type
 * parameters PayloadType and ResponseType reaching managed code as Java.Lang.Object. Managed
 * subclasses implement GenerateBody, which Java reaches through n_GenerateBody, and the
 * constructor sends the payload to the Java constructor. PostHttpRequestInvoker covers Java
 * instances that have no managed subclass by forwarding GenerateBody and LogTag to Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request
{
	[Register("net/evletro/common/http/request/PostHttpRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] {"PayloadType","ResponseType"})]
	public abstract partial class PostHttpRequest : global::Net.Evletro.Common.Http.Request.EvletroHttpRequest
	{
		// Created on the first GetGenerateBodyHandler call and reused. The handler is found
		// through the name in the Register attribute on GenerateBody.
		static Delegate cb_generateBody;
		#pragma warning disable 0169
		static Delegate GetGenerateBodyHandler ()
		{
			if (cb_generateBody == null)
				cb_generateBody = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateBody);
			return cb_generateBody;
		}

		// A Java call to generateBody on a managed subclass lands here; the peer is found without
		// taking over the caller's reference.
		static IntPtr n_GenerateBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Common.Http.Request.PostHttpRequest __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.PostHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java a new local reference to the body, which the JNI return
			// then hands over.
			return JNIEnv.ToLocalJniHandle (__this.GenerateBody ());
		}
		#pragma warning restore 0169

		// The return type is erased to Object in the signature, so any Java.Lang.Object can be
		// returned.
		[Register ("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public abstract global::Java.Lang.Object GenerateBody ();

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

		protected PostHttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/PostHttpRequest", typeof (PostHttpRequest));

		[Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe PostHttpRequest (global::Java.Lang.Object payload) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips Java construction when the wrapper already has a handle, as when the runtime
			// builds this peer around an existing Java object.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// Local reference to the payload for the constructor argument. It is deleted in the
			// finally block whether construction succeeds or throws.
			IntPtr native_payload = JNIEnv.ToLocalJniHandle (payload);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				// GetType makes a managed subclass instance be created as that subclass's Java
				// type, not as the abstract PostHttpRequest.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor after SetHandle, so the new object is already tied to
				// this wrapper.
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_payload);
				// Keeps the managed payload from being collected before the Java call has used its
				// handle.
				GC.KeepAlive (payload);
			}
		}

		public unsafe global::Java.Lang.Object Payload {
			[Register ("getPayload", "()Ljava/lang/Object;", "")]
			get {
				// Non-virtual getPayload call; the wrapper takes over the returned local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPayload.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}

	[global::Android.Runtime.Register ("net/evletro/common/http/request/PostHttpRequest", DoNotGenerateAcw=true)]
	internal partial class PostHttpRequestInvoker : PostHttpRequest
	{

		/// <summary>
		/// Created by the runtime for Java objects of this abstract type that have no managed
		/// subclass.
		/// </summary>
		public PostHttpRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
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

		[Register ("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public override unsafe global::Java.Lang.Object GenerateBody ()
		{
			const string __id = "generateBody.()Ljava/lang/Object;";

			try {
				// The abstract call dispatches to the Java object's own generateBody.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		protected override unsafe string LogTag {
			[Register ("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")]
			get {
				const string __id = "getLogTag.()Ljava/lang/String;";

				try {
					// Calls the Java object's getLogTag and converts the result, releasing the
					// local reference.
					var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// A separate cache keyed to the invoker type, so JniPeerMembers and ThresholdType report
		/// PostHttpRequestInvoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/PostHttpRequest", typeof (PostHttpRequestInvoker));
	}
}
