/*
 * Wraps the Java ControllerFactory singleton for .NET code. Instance reads its static INSTANCE
 * field through JNI. Create passes a base URL, a channel and an Android Context to the Java create
 * method and returns the result as an IController, the type the CallbackController constructor
 * accepts. Both members resolve their JNI IDs through the static _members table, and Create
 * deletes the Java strings it makes in a finally block.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Net.Evletro.Push {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.evletro.push']/class[@name='ControllerFactory']"
	[global::Android.Runtime.Register ("net/evletro/push/ControllerFactory", DoNotGenerateAcw=true)]
	public sealed class ControllerFactory : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='net.evletro.push']/class[@name='ControllerFactory']/field[@name='INSTANCE']"
		[Register ("INSTANCE")]
		public static global::Net.Evletro.Push.ControllerFactory Instance {
			get {
				// INSTANCE is read as a static field of type ControllerFactory; each access
				// performs a fresh JNI read, and GetObject returns the managed peer for that Java
				// object, or null if the field is null.
				const string __id = "INSTANCE.Lnet/evletro/push/ControllerFactory;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.ControllerFactory> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// Instance reads _members even though it is declared after it; the static initializer sets
		/// _members before that first static field access completes.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/push/ControllerFactory", typeof (ControllerFactory));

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

		// This method is repeated in derived classes until https://bugzilla.xamarin.com/show_bug.cgi?id=59287 is fixed
		internal ControllerFactory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.push']/class[@name='ControllerFactory']/method[@name='create' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("create", "(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)Lnet/evletro/push/Controller;", "")]
		public unsafe global::Net.Evletro.Push.IController Create (string baseurl, string channel, global::Android.Content.Context context)
		{
			// Signature: two Strings and an android.content.Context in, a
			// net/evletro/push/Controller out.
			const string __id = "create.(Ljava/lang/String;Ljava/lang/String;Landroid/content/Context;)Lnet/evletro/push/Controller;";
			// Both Java strings are local references owned by this method and deleted in finally
			// after the call.
			var native_baseurl = JNIEnv.NewString (baseurl);
			var native_channel = JNIEnv.NewString (channel);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_baseurl);
				__args [1] = new JniArgumentValue (native_channel);
				__args [2] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// GetObject wraps the returned Controller in an IController peer and releases the
				// local reference; a null return becomes null.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Push.IController> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only context needs KeepAlive; the two strings are JNI references owned here and
				// are deleted instead.
				global::System.GC.KeepAlive (context);
				JNIEnv.DeleteLocalRef (native_baseurl);
				JNIEnv.DeleteLocalRef (native_channel);
			}
		}

	}
}
