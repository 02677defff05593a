/*
 * Binds a Java status-code type, exposing a constructor that creates a Java instance from an int
 * and a getter that reads the code back. The constructor allocates the Java object, attaches its
 * handle to this wrapper, and only then runs the Java constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http {

	[global::Android.Runtime.Register ("net/evletro/common/http/HTTPStatusCode", DoNotGenerateAcw=true)]
	public sealed class HTTPStatusCode : global::Java.Lang.Enum {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/HTTPStatusCode", typeof (HTTPStatusCode));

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

		internal HTTPStatusCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(I)V", "")]
		public unsafe HTTPStatusCode (int code) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the wrapper is being made around a Java object that already
			// exists, so no new one is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (code);
			var __r = _members.InstanceMethods.StartCreateInstance ("(I)V", GetType (), __args);
			// The handle must be set before FinishCreateInstance, which runs the Java (I)V
			// constructor on this object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(I)V", this, __args);
		}

		public unsafe int Code {
			[Register ("getCode", "()I", "")]
			get {
				// Non-virtual call to getCode. For example, new HTTPStatusCode(404) passes 404 to
				// the Java constructor, and Code then returns whatever getCode reports.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getCode.()I", this, null);
			}
		}
	}
}
