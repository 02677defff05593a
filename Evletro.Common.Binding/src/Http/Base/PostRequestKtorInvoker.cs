/*
 * Concrete wrapper used when Java hands managed code a PostRequestKtor whose runtime class has no
 * managed subclass. It implements the abstract members GenerateBody, EndPoint and LogTag by
 * invoking the Java implementations by name and signature. It takes over each returned local
 * reference.
 */
namespace Net.Evletro.Common.Http.Base {
	/// <summary>
	/// Maps to the same Java class as PostRequestKtor, and DoNotGenerateAcw means no Java wrapper
	/// class is generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("net/evletro/common/http/base/PostRequestKtor", DoNotGenerateAcw=true)]
	internal class PostRequestKtorInvoker : global::Net.Evletro.Common.Http.Base.PostRequestKtor {

		public PostRequestKtorInvoker (global::System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (handle, transfer) {}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		[global::Android.Runtime.Register ("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public override unsafe global::Java.Lang.Object? GenerateBody ()
		{
			// InvokeAbstractObjectMethod dispatches to the Java object's own generateBody.
			// GetObject then wraps the returned object and takes ownership of its local reference.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (_members.InstanceMethods.InvokeAbstractObjectMethod ("generateBody.()Ljava/lang/Object;", this, null).Handle, Android.Runtime.JniHandleOwnership.TransferLocalRef)!;
		}

		protected override unsafe string EndPoint {
			[global::Android.Runtime.Register ("getEndPoint", "()Ljava/lang/String;", "GetGetEndPointHandler")]
			get {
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
		/// This is separate from the base class's _members. It is keyed to the same Java class but
		/// has this invoker type as its managed peer.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/evletro/common/http/base/PostRequestKtor", typeof (PostRequestKtorInvoker));
	}
}
