/*
 * Binds the abstract Java class PostRequestKtor, whose Java type parameters PayloadType and
 * ResponseType are erased here, so GenerateBody returns Java.Lang.Object. Calls from managed code
 * go out through _members by JNI method name and signature. Calls from Java into a managed
 * subclass come back through the n_ callbacks. The delegates for those callbacks are built once by
 * the Get...Handler methods named in the Register attributes. GenerateBody and HttpMethod can be
 * overridden from managed code this way, but BodyType is only read from Java.
 */
using System;
using Android.Runtime;

namespace Net.Evletro.Common.Http.Base {
	[global::Android.Runtime.Register ("net/evletro/common/http/base/PostRequestKtor", DoNotGenerateAcw=true)]
	[global::Java.Interop.JavaTypeParameters (new string [] {"PayloadType", "ResponseType extends net.evletro.common.http.base.KtorResponse"})]
	public abstract class PostRequestKtor : global::Net.Evletro.Common.Http.Base.RequestKtor {
		// This is keyed by the Java class name, and every JNI method and class lookup in this type
		// goes through it.
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/evletro/common/http/base/PostRequestKtor", typeof (PostRequestKtor));
		// Hides the base class_ref so that callers in this assembly get the JNI class handle of
		// PostRequestKtor itself.
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never), global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		static Delegate? cb_generateBody;
#pragma warning disable 0169
		// The runtime finds this method by name from the Register attribute on GenerateBody, which
		// is why the unused-member warning is turned off. The delegate is created on the first
		// request and reused after that.
		static Delegate GetGenerateBodyHandler ()
		{
			if (cb_generateBody == null)
				cb_generateBody = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GenerateBody);
			return cb_generateBody;
		}

		static IntPtr n_GenerateBody (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the reference to this belongs to the Java caller and
			// must not be released here.
			global::Net.Evletro.Common.Http.Base.PostRequestKtor __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.PostRequestKtor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// ToLocalJniHandle hands Java a new local reference to the object that the managed
			// override returns.
			return JNIEnv.ToLocalJniHandle (__this.GenerateBody ());
		}
#pragma warning restore 0169


		static Delegate? cb_getHttpMethod;
#pragma warning disable 0169
		static Delegate GetGetHttpMethodHandler ()
		{
			if (cb_getHttpMethod == null)
				cb_getHttpMethod = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHttpMethod);
			return cb_getHttpMethod;
		}

		static IntPtr n_GetHttpMethod (IntPtr jnienv, IntPtr native__this)
		{
			global::Net.Evletro.Common.Http.Base.PostRequestKtor __this = global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.PostRequestKtor> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.HttpMethod);
		}
#pragma warning restore 0169

		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected PostRequestKtor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		protected unsafe global::Net.Evletro.Common.Http.Base.PostBodyType BodyType {
			// The empty connector means no handler is registered, so a managed subclass cannot
			// override this getter for Java callers. The call is made nonvirtually against this
			// class.
			[global::Android.Runtime.Register ("getBodyType", "()Lnet/evletro/common/http/base/PostBodyType;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.PostBodyType> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBodyType.()Lnet/evletro/common/http/base/PostBodyType;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		protected override unsafe global::Net.Evletro.Common.Http.Base.HTTPMethodKtor HttpMethod {
			[global::Android.Runtime.Register ("getHttpMethod", "()Lnet/evletro/common/http/base/HTTPMethodKtor;", "GetGetHttpMethodHandler")]
			get {
				// The call is made virtually so that a Java-side override is honoured. A managed
				// override reaches Java callers through GetGetHttpMethodHandler.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.HTTPMethodKtor> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getHttpMethod.()Lnet/evletro/common/http/base/HTTPMethodKtor;", this, null).Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		[global::Android.Runtime.Register ("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public abstract global::Java.Lang.Object? GenerateBody ();
	}
}
