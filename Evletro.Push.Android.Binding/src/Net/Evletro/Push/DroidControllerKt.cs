/*
 * Provides a managed peer for the Java class DroidControllerKt, which exposes no Java methods or
 * fields here. It carries only the JNI plumbing the other peers share: a static _members table
 * keyed by the class name, the class_ref handle, and the JniPeerMembers and threshold overrides
 * the base uses. Its only constructor is internal and wraps an existing JNI reference, so managed
 * code cannot create the Java object through this type.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace Net.Evletro.Push {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.evletro.push']/class[@name='DroidControllerKt']"
	[global::Android.Runtime.Register ("net/evletro/push/DroidControllerKt", DoNotGenerateAcw=true)]
	public sealed class DroidControllerKt : global::Java.Lang.Object {
		/// <summary>
		/// The JNI name must match the Java class exactly; class_ref and the overrides below all
		/// read through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/push/DroidControllerKt", typeof (DroidControllerKt));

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
		internal DroidControllerKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

	}
}
