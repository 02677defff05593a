/*
 * Binds an existing Java coordinate class so its instances can pass between Java and managed code
 * as typed objects. No members beyond the runtime plumbing are bound, so values can be handed on
 * but not read here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Geo {

	[global::Android.Runtime.Register ("net/evletro/common/geo/Coordinate2d", DoNotGenerateAcw=true)]
	public sealed class Coordinate2d : global::Java.Lang.Object {
		/// <summary>
		/// Resolves the Java class once per type; class_ref and both threshold properties read from
		/// it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/geo/Coordinate2d", typeof (Coordinate2d));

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
		/// Used by the runtime when a Java reference needs a managed wrapper. It is internal, so
		/// managed code cannot create one directly.
		/// </summary>
		internal Coordinate2d (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
