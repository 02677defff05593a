/*
 * Lets managed code call a Java object that implements the KtorResponse interface when no managed
 * class stands behind it. Error calls getError through the interface and wraps the result as a
 * ResponseError.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Base {

	[global::Android.Runtime.Register ("net/evletro/common/http/base/KtorResponse", DoNotGenerateAcw=true)]
	internal class IKtorResponseInvoker : global::Java.Lang.Object, IKtorResponse {
		/// <summary>
		/// Keyed to the Java interface name but to this invoker's managed type, so ThresholdType
		/// reports the invoker.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/base/KtorResponse", typeof (IKtorResponseInvoker));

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
		/// Public so the runtime can build an invoker around any reference it receives typed as the
		/// interface.
		/// </summary>
		public IKtorResponseInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Net.Evletro.Common.Http.Base.ResponseError Error {
			get {
				const string __id = "getError.()Lnet/evletro/common/http/base/ResponseError;";
				// The abstract call dispatches to the Java object's own implementation. The local
				// reference is handed to the wrapper, and a null result yields null.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.ResponseError> (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
