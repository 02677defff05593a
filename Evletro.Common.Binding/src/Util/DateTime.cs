/*
 * Binds the Java class net/evletro/common/util/DateTime; inside this namespace the name hides
 * System.DateTime. A wrapper is built in one of two ways: around an existing Java reference, or by
 * creating a new Java instance from a millisecond count. Millis reads the value back from the Java
 * object on every access.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Util {

	[global::Android.Runtime.Register ("net/evletro/common/util/DateTime", DoNotGenerateAcw=true)]
	public sealed class DateTime : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/util/DateTime", typeof (DateTime));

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

		internal DateTime (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "(J)V", "")]
		public unsafe DateTime (long millis) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached to this object, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (millis);
			// The steps run in this order: StartCreateInstance allocates the Java object and
			// returns a local reference, SetHandle makes that reference this wrapper's handle, and
			// FinishCreateInstance runs the Java (J)V constructor with the same arguments.
			var __r = _members.InstanceMethods.StartCreateInstance ("(J)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(J)V", this, __args);
		}

		public unsafe long Millis {
			[Register ("getMillis", "()J", "")]
			get {
				// Calls getMillis without virtual dispatch, which matches this sealed class; the
				// Java long comes back as it is.
				return _members.InstanceMethods.InvokeNonvirtualInt64Method ("getMillis.()J", this, null);
			}
		}
	}
}
