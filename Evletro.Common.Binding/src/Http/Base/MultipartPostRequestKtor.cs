/*
 * Wraps the Java class net/evletro/common/http/base/MultipartPostRequestKtor, a subclass of
 * PostRequestKtor, so that managed code can create it, extend it and call it. The abstract class
 * handles construction. Each constructor either keeps a Java instance that is already attached to
 * the peer or builds a new one through the shared _members table, which is keyed on the JNI class
 * name. The internal invoker is the concrete type that stands in when a Java instance has to be
 * wrapped as this abstract class. It forwards GenerateBody, EndPoint and LogTag to the Java
 * implementations. On the managed side, both Java type parameters appear as Java.Lang.Object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Base {
	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is emitted for this class, because the Java
	/// type already exists. The attribute only maps the managed type to that JNI name.
	/// </summary>
	[global::Android.Runtime.Register ("net/evletro/common/http/base/MultipartPostRequestKtor", DoNotGenerateAcw=true)]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Trimming", "IL2080:UnrecognizedReflectionPattern", Justification = "Trimming analyzer false positive.")]
	[global::Java.Interop.JavaTypeParameters (new string [] {"PayloadType", "ResponseType extends net.evletro.common.http.base.KtorResponse"})]
	public abstract class MultipartPostRequestKtor : global::Net.Evletro.Common.Http.Base.PostRequestKtor {
		// Metadata.xml XPath class reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='MultipartPostRequestKtor']"
		internal static new IntPtr class_ref {
			get {
				// Returns the JNI class handle resolved by _members. The new modifier hides the
				// class_ref of PostRequestKtor, so each wrapper level reports its own Java class.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		// ThresholdClass and ThresholdType tell the Java.Lang.Object base which JNI class and
		// which managed type this level of the hierarchy stands for.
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

		// Used when wrapping an existing Java object. The transfer value says whether this peer
		// takes over the given reference or only borrows it.
		protected MultipartPostRequestKtor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Built once for the type and used by the constructors and class_ref alike. The JNI name
		// string must match the Register attribute exactly.
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/http/base/MultipartPostRequestKtor", typeof (MultipartPostRequestKtor));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='MultipartPostRequestKtor']/constructor[@name='MultipartPostRequestKtor' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe MultipartPostRequestKtor () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java object is already attached to this peer, so returning
			// here keeps a second Java object from being created for it.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() instead of this class lets a managed subclass get an instance of
			// its own Java type rather than of the base.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The peer takes over the new local reference as its handle. This has to happen
			// between the two steps, because FinishCreateInstance works on this peer.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='MultipartPostRequestKtor']/constructor[@name='MultipartPostRequestKtor' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[global::Android.Runtime.Register (".ctor", "(Ljava/lang/Object;)V", "")]
		public unsafe MultipartPostRequestKtor (global::Java.Lang.Object payload) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// The payload becomes a new local JNI reference, which is only valid for this call.
			var __p0 = JNIEnv.ToLocalJniHandle (payload);
			try {

				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __o = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Object;)V", GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Object;)V", this, __args);
			} finally {
				// The local reference is released whether construction succeeds or throws, so
				// repeated construction does not pile up local references.
				JNIEnv.DeleteLocalRef (__p0);
				// KeepAlive stops payload, and the Java object behind it, from being collected
				// before the native call has finished with the handle.
				GC.KeepAlive (payload);
			}
		}

	}

	/// <summary>
	/// Shares the Java class name with the abstract wrapper, giving the runtime a concrete type to
	/// use when a Java instance must appear as MultipartPostRequestKtor.
	/// </summary>
	[global::Android.Runtime.Register ("net/evletro/common/http/base/MultipartPostRequestKtor", DoNotGenerateAcw=true)]
	internal class MultipartPostRequestKtorInvoker : MultipartPostRequestKtor {

		public MultipartPostRequestKtorInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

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
		/// A separate table keyed on the invoker type, so ManagedPeerType reports the invoker while
		/// the JNI class stays the same.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/http/base/MultipartPostRequestKtor", typeof (MultipartPostRequestKtorInvoker));

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='MultipartPostRequestKtor']/method[@name='generateBody' and count(parameter)=0]"
		[global::Android.Runtime.Register ("generateBody", "()Ljava/lang/Object;", "GetGenerateBodyHandler")]
		public override unsafe global::Java.Lang.Object GenerateBody ()
		{
			const string __id = "generateBody.()Ljava/lang/Object;";

			// Dispatches virtually on the Java object, so the Java subclass's generateBody runs.
			// There is no base body that could be called directly.
			var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
			// The returned wrapper takes ownership of the local reference and frees it later. A
			// zero handle, meaning a null Java result, comes back as null.
			return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		protected override unsafe string EndPoint {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='MultipartPostRequestKtor']/method[@name='getEndPoint' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getEndPoint", "()Ljava/lang/String;", "GetGetEndPointHandler")]
			get {
				const string __id = "getEndPoint.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// GetString copies the Java string into a managed string and releases the local
				// reference. A null Java string yields null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		protected override unsafe string LogTag {
			// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='MultipartPostRequestKtor']/method[@name='getLogTag' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")]
			get {
				// Follows the same path as EndPoint, reading getLogTag from the Java subclass.
				const string __id = "getLogTag.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

	}
}
