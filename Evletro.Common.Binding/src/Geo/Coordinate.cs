/*
 * Wraps one Java coordinate object made from two doubles and forwards each property and method to
 * it through a static JniPeerMembers table shared by all instances. Doubles and booleans come back
 * directly, while Coordinate and Coordinate2d results are wrapped with GetObject, which takes
 * ownership of the local reference. ToMRCV bridges to Coordinate2d, the corner type used by
 * BoundingBox and by the list functions in CommonKt. A nested Companion binds a second Java class
 * that offers a two-argument Distance.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Net.Evletro.Common.Geo {
	/// <summary>
	/// DoNotGenerateAcw means no Java callable wrapper is made for this type; it binds the Java
	/// class that already exists.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("net/evletro/common/geo/Coordinate", DoNotGenerateAcw=true)]
	public sealed class Coordinate : global::Java.Lang.Object {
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

		/// <summary>
		/// Used by the runtime, for example by GetObject in Copy or RoundedValues, to wrap a Java
		/// object it already holds.
		/// </summary>
		internal Coordinate (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// All Coordinate lookups use this table; the Java class name must match exactly, or method
		/// resolution fails.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/geo/Coordinate", typeof (Coordinate));

		/// <summary>
		/// Starts with no Java peer, then creates one from lat and lon in that order, as the (DD)V
		/// signature requires.
		/// </summary>
		[Register (".ctor", "(DD)V", "")]
		public unsafe Coordinate (double lat, double lon) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle means a Java instance is already attached, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;

			// Both arguments are primitives, so no wrapper must be kept alive and no try/finally
			// is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (lat);
			__args [1] = new JniArgumentValue (lon);
			// StartCreateInstance makes the Java object, SetHandle takes ownership of its local
			// reference, and FinishCreateInstance completes creation; the steps must run in this
			// order with the same signature.
			var __r = _members.InstanceMethods.StartCreateInstance ("(DD)V", GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("(DD)V", this, __args);
		}

		/// <summary>
		/// Each read is a fresh JNI call to isValid; the result is not cached.
		/// </summary>
		public unsafe bool IsValid {
			[Register ("isValid", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isValid.()Z", this, null);
			}
		}

		/// <summary>
		/// Lat and Lon call getLat and getLon, which are separate Java methods from getX and getY
		/// below.
		/// </summary>
		public unsafe double Lat {
			[Register ("getLat", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getLat.()D", this, null);
			}
		}

		public unsafe double Lon {
			[Register ("getLon", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getLon.()D", this, null);
			}
		}

		/// <summary>
		/// Maps to the Java method component1 and returns a double; it is its own JNI call, apart
		/// from the Lat getter.
		/// </summary>
		[Register ("component1", "()D", "")]
		public unsafe double Component1 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("component1.()D", this, null);
		}

		[Register ("component2", "()D", "")]
		public unsafe double Component2 ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("component2.()D", this, null);
		}

		/// <summary>
		/// Calls copy on this Java object with new values in (DD) order and wraps the Coordinate
		/// Java returns.
		/// </summary>
		[Register ("copy", "(DD)Lnet/evletro/common/geo/Coordinate;", "")]
		public unsafe global::Net.Evletro.Common.Geo.Coordinate Copy (double lat, double lon)
		{
			const string __id = "copy.(DD)Lnet/evletro/common/geo/Coordinate;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (lat);
			__args [1] = new JniArgumentValue (lon);
			var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Distance from this object to other, as computed on the Java side; the double is passed
		/// back unchanged.
		/// </summary>
		[Register ("distance", "(Lnet/evletro/common/geo/Coordinate;)D", "")]
		public unsafe double Distance (global::Net.Evletro.Common.Geo.Coordinate other)
		{
			const string __id = "distance.(Lnet/evletro/common/geo/Coordinate;)D";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null other is sent as Java null; KeepAlive in the finally keeps a non-null
				// other reachable until the call returns.
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (other);
			}
		}

		/// <summary>
		/// Bound as methods because the Java names getX and getY come with parameterless
		/// signatures, unlike the Lat and Lon properties.
		/// </summary>
		[Register ("getX", "()D", "")]
		public unsafe double GetX ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getX.()D", this, null);
		}

		[Register ("getY", "()D", "")]
		public unsafe double GetY ()
		{
			return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getY.()D", this, null);
		}

		/// <summary>
		/// Returns a wrapper for the Coordinate that Java returns; whether values change is decided
		/// on the Java side.
		/// </summary>
		[Register ("roundedValues", "()Lnet/evletro/common/geo/Coordinate;", "")]
		public unsafe global::Net.Evletro.Common.Geo.Coordinate RoundedValues ()
		{
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("roundedValues.()Lnet/evletro/common/geo/Coordinate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Converts to the Coordinate2d type that BoundingBox and the CommonKt list functions
		/// accept.
		/// </summary>
		[Register ("toMRCV", "()Lnet/evletro/common/geo/Coordinate2d;", "")]
		public unsafe global::Net.Evletro.Common.Geo.Coordinate2d ToMRCV ()
		{
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate2d> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("toMRCV.()Lnet/evletro/common/geo/Coordinate2d;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Binds Coordinate$Companion with its own member table; Distance on it is an instance
		/// call, so a companion wrapper is required.
		/// </summary>
		[global::Android.Runtime.Register ("net/evletro/common/geo/Coordinate$Companion", DoNotGenerateAcw=true)]
		public sealed class Companion : global::Java.Lang.Object {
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

			internal Companion (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/geo/Coordinate$Companion", typeof (global::Net.Evletro.Common.Geo.Coordinate.Companion));

			/// <summary>
			/// Two-point Distance: a goes in slot 0 and b in slot 1, each null passed as Java null,
			/// and both are kept alive until the call returns.
			/// </summary>
			[Register ("distance", "(Lnet/evletro/common/geo/Coordinate;Lnet/evletro/common/geo/Coordinate;)D", "")]
			public unsafe double Distance (global::Net.Evletro.Common.Geo.Coordinate a, global::Net.Evletro.Common.Geo.Coordinate b)
			{
				const string __id = "distance.(Lnet/evletro/common/geo/Coordinate;Lnet/evletro/common/geo/Coordinate;)D";

				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [2];
					__args [0] = new JniArgumentValue ((a == null) ? IntPtr.Zero : ((global::Java.Lang.Object) a).Handle);
					__args [1] = new JniArgumentValue ((b == null) ? IntPtr.Zero : ((global::Java.Lang.Object) b).Handle);
					// The call runs on the companion object (this) with both coordinates as
					// arguments, not on either coordinate.
					var __rm = _members.InstanceMethods.InvokeNonvirtualDoubleMethod (__id, this, __args);
					return __rm;
				} finally {
					global::System.GC.KeepAlive (a);
					global::System.GC.KeepAlive (b);
				}
			}

		}

	}
}
