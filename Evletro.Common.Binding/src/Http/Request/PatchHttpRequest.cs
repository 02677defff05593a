/*
 * Binds a Java abstract request type that carries a payload and builds a request body from it,
 * extending EvletroHttpRequest. The payload is handed to the Java constructor and read back
 * through Payload. GenerateBody is abstract: managed subclasses implement it, and Java reaches
 * their code through n_GenerateBody and its cached delegate. The invoker class covers Java-created
 * instances by forwarding both abstract members, GenerateBody and the inherited LogTag, back to
 * Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request
{
	[Register("net/evletro/common/http/request/PatchHttpRequest", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string[] {"PayloadType","ResultType"})]
	public abstract partial class PatchHttpRequest : global::Net.Evletro.Common.Http.Request.EvletroHttpRequest
	{
		// Delegate for n_GenerateBody, created on first request by GetGenerateBodyHandler and
		// reused afterwards.
		static Delegate cb_generateBody;
		#pragma warning disable 0169
		static Delegate GetGenerateBodyHandler ()
		{
			if (cb_generateBody == null)
				cb_generateBody = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GenerateBody);
			return cb_generateBody;
		}

		// Runs the managed GenerateBody for a Java call and returns its result as a new local
		// reference, or zero when the body is null.
		static IntPtr n_GenerateBody (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Common.Http.Request.PatchHttpRequest __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.PatchHttpRequest> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GenerateBody ());
		}
		#pragma warning restore 0169

		// Abstract here, so every concrete managed subclass must implement it.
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

		// Wraps an existing Java object without creating a new one.
		protected PatchHttpRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// A separate table from the base class, so calls made here resolve against this Java
		// class.
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/PatchHttpRequest", typeof (PatchHttpRequest));

		// Creates the Java object with its payload, following the same start, bind and finish
		// order as the base constructor.
		[Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe PatchHttpRequest (global::Java.Lang.Object payload) : base (global::System.IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the runtime has already bound a handle.
			if (Handle != global::System.IntPtr.Zero)
				return;

			// A null payload becomes a zero handle, which Java receives as null.
			IntPtr native_payload = JNIEnv.ToLocalJniHandle (payload);

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_payload);
				// The same argument array goes to both steps, because the Java constructor
				// receives the payload only in FinishCreateInstance.
				global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
			} finally {
				// Releases only the local reference made above; the payload's own wrapper stays
				// usable.
				JNIEnv.DeleteLocalRef (native_payload);
				GC.KeepAlive (payload);
			}
		}

		// Read through a non-virtual call to Java's getPayload, returning whatever object the Java
		// side holds.
		public unsafe global::Java.Lang.Object Payload {
			[Register ("getPayload", "()Ljava/lang/Object;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPayload.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}

	[global::Android.Runtime.Register ("net/evletro/common/http/request/PatchHttpRequest", DoNotGenerateAcw=true)]
	internal partial class PatchHttpRequestInvoker : PatchHttpRequest
	{

		/// <summary>
		/// Wraps Java instances of this abstract class that have no managed subclass.
		/// </summary>
		public PatchHttpRequestInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {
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
		/// Forwards to the Java object's own generateBody through an abstract-method call.
		/// </summary>
		[Register ("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public override unsafe global::Java.Lang.Object GenerateBody ()
		{
			const string __id = "generateBody.()Ljava/lang/Object;";

			try {
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Also implements the inherited abstract LogTag, since this invoker derives from
		/// PatchHttpRequest and not from EvletroHttpRequestInvoker.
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
		/// Keyed to the invoker type, under the same Java class name.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/PatchHttpRequest", typeof (PatchHttpRequestInvoker));
	}
}
