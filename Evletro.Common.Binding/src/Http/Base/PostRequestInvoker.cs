/*
 * Wraps a Java object of the abstract Java class PostRequest when managed code receives one that
 * has no managed subclass behind it, so that its abstract members can still be called. Each
 * property gets its value by invoking the matching Java getter through _members and converting the
 * returned Java string.
 */
namespace Net.Evletro.Common.Http.Base {
	/// <summary>
	/// DoNotGenerateAcw stops a Java callable wrapper from being generated, because the Java class
	/// already exists; this type only maps onto it.
	/// </summary>
	[global::Android.Runtime.Register ("net/evletro/common/http/base/PostRequest", DoNotGenerateAcw=true)]
	internal class PostRequestInvoker : global::Net.Evletro.Common.Http.Base.PostRequest {

		public PostRequestInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe string EndPoint {
			[global::Android.Runtime.Register ("getEndPoint", "()Ljava/lang/String;", "GetGetEndPointHandler")]
			get {
				// The getter is abstract in Java, so the call dispatches to the Java object's own
				// implementation. TransferLocalRef lets GetString release the local reference once
				// the string has been copied.
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getEndPoint.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		protected override unsafe string LogTag {
			[global::Android.Runtime.Register ("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")]
			get {
				return global::Android.Runtime.JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod ("getLogTag.()Ljava/lang/String;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is keyed by the Java class name and by this invoker as the managed peer type, so
		/// every JNI method lookup above resolves against PostRequest.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/evletro/common/http/base/PostRequest", typeof (PostRequestInvoker));
	}
}
