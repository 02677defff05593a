/*
 * Exposes three static Java functions that take a list of Coordinate2d: one returns a BoundingBox
 * and two return a double distance to a point. Each call turns the managed list into a local JNI
 * reference, passes it together with any point handle through the static _members table, and
 * deletes that reference in a finally block whether the call succeeds or throws. No instance state
 * is involved, since every bound member is static.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Net.Evletro.Common.Geo {
	/// <summary>
	/// Holds only static members; the internal constructor exists for the runtime to wrap Java
	/// objects and is not a way to call these functions.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("net/evletro/common/geo/CommonKt", DoNotGenerateAcw=true)]
	public sealed class CommonKt : global::Java.Lang.Object {
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		internal CommonKt (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static lookup table for the Java class; the static methods below call its StaticMethods,
		/// so no Java instance is ever needed.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/geo/CommonKt", typeof (CommonKt));

		[Register ("boundingBox", "(Ljava/util/List;)Lnet/evletro/common/geo/BoundingBox;", "")]
		public static unsafe global::Net.Evletro.Common.Geo.BoundingBox BoundingBox (global::System.Collections.Generic.IList<global::Net.Evletro.Common.Geo.Coordinate2d> obj)
		{
			const string __id = "boundingBox.(Ljava/util/List;)Lnet/evletro/common/geo/BoundingBox;";
			// Produces a local JNI reference to a Java list holding the managed items; this method
			// owns that reference and releases it in the finally block.
			IntPtr native_obj = global::Android.Runtime.JavaList<global::Net.Evletro.Common.Geo.Coordinate2d>.ToLocalJniHandle (obj);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_obj);
				// Static call with no target object. The returned local reference is handed to
				// GetObject, which takes ownership of it.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.BoundingBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Frees the list reference on every path; without it each call would leave a local
				// reference behind until the JNI frame ends.
				JNIEnv.DeleteLocalRef (native_obj);
				global::System.GC.KeepAlive (obj);
			}
		}

		/// <summary>
		/// Same list handling as BoundingBox, plus a point handle in slot 1, with Java null when
		/// point is null. The double result is returned as is.
		/// </summary>
		[Register ("mrcvDistance", "(Ljava/util/List;Lnet/evletro/common/geo/Coordinate2d;)D", "")]
		public static unsafe double MrcvDistance (global::System.Collections.Generic.IList<global::Net.Evletro.Common.Geo.Coordinate2d> obj, global::Net.Evletro.Common.Geo.Coordinate2d point)
		{
			const string __id = "mrcvDistance.(Ljava/util/List;Lnet/evletro/common/geo/Coordinate2d;)D";
			IntPtr native_obj = global::Android.Runtime.JavaList<global::Net.Evletro.Common.Geo.Coordinate2d>.ToLocalJniHandle (obj);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_obj);
				__args [1] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_obj);
				global::System.GC.KeepAlive (obj);
				global::System.GC.KeepAlive (point);
			}
		}

		/// <summary>
		/// Built like MrcvDistance and differs only in the Java method name in __id; keep both
		/// parameter orders in line with the (List, Coordinate2d) signature.
		/// </summary>
		[Register ("planarDistance", "(Ljava/util/List;Lnet/evletro/common/geo/Coordinate2d;)D", "")]
		public static unsafe double PlanarDistance (global::System.Collections.Generic.IList<global::Net.Evletro.Common.Geo.Coordinate2d> obj, global::Net.Evletro.Common.Geo.Coordinate2d point)
		{
			const string __id = "planarDistance.(Ljava/util/List;Lnet/evletro/common/geo/Coordinate2d;)D";
			IntPtr native_obj = global::Android.Runtime.JavaList<global::Net.Evletro.Common.Geo.Coordinate2d>.ToLocalJniHandle (obj);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_obj);
				__args [1] = new JniArgumentValue ((point == null) ? IntPtr.Zero : ((global::Java.Lang.Object) point).Handle);
				var __rm = _members.StaticMethods.InvokeDoubleMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_obj);
				global::System.GC.KeepAlive (obj);
				global::System.GC.KeepAlive (point);
			}
		}

	}
}
