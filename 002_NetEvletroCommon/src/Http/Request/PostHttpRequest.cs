using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request {

	[global::Android.Runtime.Register ("net/evletro/common/http/request/PostHttpRequest", DoNotGenerateAcw=true)]
	public abstract class PostHttpRequest : global::Net.Evletro.Common.Http.Request.EvletroHttpRequest {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/PostHttpRequest", typeof (PostHttpRequest));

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

		[Register ("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public abstract global::Java.Lang.Object GenerateBody ();
	}
}
