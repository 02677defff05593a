/*
 * Wraps one Java bounding-box object per managed instance and relays every call through a single
 * static JniPeerMembers table, _members, which all instances share and which resolves each Java
 * method from a key of the form name.signature. The public constructor builds the Java object from
 * two Coordinate2d corners. Getters and methods then pass this object's handle plus any packed
 * arguments, read doubles or booleans back directly, and wrap object results with GetObject, which
 * takes ownership of the returned local reference. The nested Companion repeats the same pattern
 * against its own Java class and its own table.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Net.Evletro.Common.Geo {
	/// <summary>
	/// Managed peer for the Java class net/evletro/common/geo/BoundingBox. Every member forwards to
	/// Java through JNI, so no geometry is computed on the managed side. DoNotGenerateAcw means no
	/// Java callable wrapper is generated, because the Java class already exists in the bound
	/// library.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("net/evletro/common/geo/BoundingBox", DoNotGenerateAcw=true)]
	public sealed class BoundingBox : global::Java.Lang.Object {
		/// <summary>
		/// JNI class handle for the Java type, read from the shared _members table, so it is
		/// resolved once per type rather than per instance.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object this type's member table, so inherited JNI calls resolve
		/// against this Java class and not a base class.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class this wrapper binds; it reads the same _members table as
		/// class_ref, so the two handles always agree.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both come from _members, which was built with
		/// typeof (BoundingBox), so the class and the type stay paired.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsableAttribute (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java object, for example inside GetObject;
		/// transfer says whether this wrapper takes over the incoming reference.
		/// </summary>
		internal BoundingBox (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Built once per type from the JNI class name and the managed type; every method lookup in
		/// this class goes through it, so the class name must match the Java side exactly or no
		/// member can be found.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/geo/BoundingBox", typeof (BoundingBox));

		/// <summary>
		/// Creates a new Java object with the two corners. The base call starts with a zero handle
		/// and no ownership, and the body then attaches the real Java object.
		/// </summary>
		[Register (".ctor", "(Lnet/evletro/common/geo/Coordinate2d;Lnet/evletro/common/geo/Coordinate2d;)V", "")]
		public unsafe BoundingBox (global::Net.Evletro.Common.Geo.Coordinate2d leftUpper, global::Net.Evletro.Common.Geo.Coordinate2d rightLower) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero Handle here means this object is already attached to a Java instance, so
			// the body skips creating another one.
			if (Handle != IntPtr.Zero)
				return;

			// The try only exists for the finally: the corner wrappers must stay alive until both
			// creation steps are done with their raw handles.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null corner becomes IntPtr.Zero, which reaches Java as null. For example, new
				// BoundingBox (a, null) sends a's handle in slot 0 and zero in slot 1, in the
				// order the constructor signature lists them.
				__args [0] = new JniArgumentValue ((leftUpper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) leftUpper).Handle);
				__args [1] = new JniArgumentValue ((rightLower == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rightLower).Handle);
				// The signature string picks the Java constructor overload and must match the one
				// in the Register attribute above.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Lnet/evletro/common/geo/Coordinate2d;Lnet/evletro/common/geo/Coordinate2d;)V", GetType (), __args);
				// Adopts the returned local reference as this wrapper's handle; TransferLocalRef
				// means the wrapper now owns it and the caller must not release it.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs with the same signature and argument block as StartCreateInstance, and only
				// after SetHandle, so the Java object is already tied to this wrapper when
				// creation finishes.
				_members.InstanceMethods.FinishCreateInstance ("(Lnet/evletro/common/geo/Coordinate2d;Lnet/evletro/common/geo/Coordinate2d;)V", this, __args);
			} finally {
				// Keeps each corner's managed wrapper reachable until the JNI calls above return,
				// so its Java reference cannot be released while the raw handle in __args is still
				// in use.
				global::System.GC.KeepAlive (leftUpper);
				global::System.GC.KeepAlive (rightLower);
			}
		}

		/// <summary>
		/// Each double getter passes a null argument block, because its Java signature ()D takes no
		/// parameters, and calls the exact Java method nonvirtually, with no override lookup.
		/// </summary>
		public unsafe double Bottom {
			[Register ("getBottom", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getBottom.()D", this, null);
			}
		}

		/// <summary>
		/// Object-valued getters wrap the returned local reference with GetObject, which takes
		/// ownership of it; a null result from Java gives a null Coordinate2d.
		/// </summary>
		public unsafe global::Net.Evletro.Common.Geo.Coordinate2d Center {
			[Register ("getCenter", "()Lnet/evletro/common/geo/Coordinate2d;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate2d> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCenter.()Lnet/evletro/common/geo/Coordinate2d;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe double Height {
			[Register ("getHeight", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getHeight.()D", this, null);
			}
		}

		/// <summary>
		/// Read from Java each time it is accessed; nothing is cached on the managed side, so
		/// repeated reads cost one JNI call each.
		/// </summary>
		public unsafe bool IsEmpty {
			[Register ("isEmpty", "()Z", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isEmpty.()Z", this, null);
			}
		}

		public unsafe double Left {
			[Register ("getLeft", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getLeft.()D", this, null);
			}
		}

		/// <summary>
		/// Returns whatever Coordinate2d Java reports for getLeftUpper; the wrapper is made from
		/// the returned handle, not from the argument the constructor received.
		/// </summary>
		public unsafe global::Net.Evletro.Common.Geo.Coordinate2d LeftUpper {
			[Register ("getLeftUpper", "()Lnet/evletro/common/geo/Coordinate2d;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate2d> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLeftUpper.()Lnet/evletro/common/geo/Coordinate2d;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe double Right {
			[Register ("getRight", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getRight.()D", this, null);
			}
		}

		public unsafe global::Net.Evletro.Common.Geo.Coordinate2d RightLower {
			[Register ("getRightLower", "()Lnet/evletro/common/geo/Coordinate2d;", "")]
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate2d> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRightLower.()Lnet/evletro/common/geo/Coordinate2d;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe double Top {
			[Register ("getTop", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getTop.()D", this, null);
			}
		}

		public unsafe double Width {
			[Register ("getWidth", "()D", "")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getWidth.()D", this, null);
			}
		}

		/// <summary>
		/// Maps to the Java method component1, a separate JNI call from the LeftUpper getter even
		/// though it returns the same type.
		/// </summary>
		[Register ("component1", "()Lnet/evletro/common/geo/Coordinate2d;", "")]
		public unsafe global::Net.Evletro.Common.Geo.Coordinate2d Component1 ()
		{
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate2d> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component1.()Lnet/evletro/common/geo/Coordinate2d;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		[Register ("component2", "()Lnet/evletro/common/geo/Coordinate2d;", "")]
		public unsafe global::Net.Evletro.Common.Geo.Coordinate2d Component2 ()
		{
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.Coordinate2d> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("component2.()Lnet/evletro/common/geo/Coordinate2d;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Primitive overload: the doubles are packed by value in (DD) order, so Contains (3.0,
		/// 4.0) sends x = 3.0 in slot 0 and y = 4.0 in slot 1; no object argument means no
		/// KeepAlive is needed.
		/// </summary>
		[Register ("contains", "(DD)Z", "")]
		public unsafe bool Contains (double x, double y)
		{
			const string __id = "contains.(DD)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (x);
			__args [1] = new JniArgumentValue (y);
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
		}

		/// <summary>
		/// Same JNI method name as the overload above; the signature part of the key, taking one
		/// Coordinate2d, is what selects this Java overload.
		/// </summary>
		[Register ("contains", "(Lnet/evletro/common/geo/Coordinate2d;)Z", "")]
		public unsafe bool Contains (global::Net.Evletro.Common.Geo.Coordinate2d coord)
		{
			const string __id = "contains.(Lnet/evletro/common/geo/Coordinate2d;)Z";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((coord == null) ? IntPtr.Zero : ((global::Java.Lang.Object) coord).Handle);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			} finally {
				global::System.GC.KeepAlive (coord);
			}
		}

		/// <summary>
		/// Calls copy on this Java object with two new corners and wraps the BoundingBox Java
		/// returns; null corners are passed as Java null.
		/// </summary>
		[Register ("copy", "(Lnet/evletro/common/geo/Coordinate2d;Lnet/evletro/common/geo/Coordinate2d;)Lnet/evletro/common/geo/BoundingBox;", "")]
		public unsafe global::Net.Evletro.Common.Geo.BoundingBox Copy (global::Net.Evletro.Common.Geo.Coordinate2d leftUpper, global::Net.Evletro.Common.Geo.Coordinate2d rightLower)
		{
			const string __id = "copy.(Lnet/evletro/common/geo/Coordinate2d;Lnet/evletro/common/geo/Coordinate2d;)Lnet/evletro/common/geo/BoundingBox;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((leftUpper == null) ? IntPtr.Zero : ((global::Java.Lang.Object) leftUpper).Handle);
				__args [1] = new JniArgumentValue ((rightLower == null) ? IntPtr.Zero : ((global::Java.Lang.Object) rightLower).Handle);
				// The result is kept in __rm so the local reference can be wrapped while the
				// finally block still holds both corners alive.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.BoundingBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (leftUpper);
				global::System.GC.KeepAlive (rightLower);
			}
		}

		/// <summary>
		/// Sends the factor s as a single double and wraps the returned BoundingBox; only a
		/// primitive goes out, so no try/finally is needed.
		/// </summary>
		[Register ("scale", "(D)Lnet/evletro/common/geo/BoundingBox;", "")]
		public unsafe global::Net.Evletro.Common.Geo.BoundingBox Scale (double s)
		{
			const string __id = "scale.(D)Lnet/evletro/common/geo/BoundingBox;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (s);
			return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.BoundingBox> (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Passes other as a Java reference, or Java null when other is null, and wraps the
		/// BoundingBox that comes back.
		/// </summary>
		[Register ("union", "(Lnet/evletro/common/geo/BoundingBox;)Lnet/evletro/common/geo/BoundingBox;", "")]
		public unsafe global::Net.Evletro.Common.Geo.BoundingBox Union (global::Net.Evletro.Common.Geo.BoundingBox other)
		{
			const string __id = "union.(Lnet/evletro/common/geo/BoundingBox;)Lnet/evletro/common/geo/BoundingBox;";

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((other == null) ? IntPtr.Zero : ((global::Java.Lang.Object) other).Handle);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.BoundingBox> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (other);
			}
		}

		/// <summary>
		/// Binds the separate Java class BoundingBox$Companion. Its members are instance methods,
		/// so a Companion wrapper for an existing Java object is needed before Empty can be read.
		/// </summary>
		[global::Android.Runtime.Register ("net/evletro/common/geo/BoundingBox$Companion", DoNotGenerateAcw=true)]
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

			/// <summary>
			/// The companion keeps its own table because it binds a different Java class; using the
			/// outer _members would look Empty up on the wrong class.
			/// </summary>
			static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/geo/BoundingBox$Companion", typeof (global::Net.Evletro.Common.Geo.BoundingBox.Companion));

			/// <summary>
			/// Instance getter on the companion; each read makes a JNI call and wraps whatever
			/// BoundingBox Java returns, taking ownership of the local reference.
			/// </summary>
			public unsafe global::Net.Evletro.Common.Geo.BoundingBox Empty {
				[Register ("getEmpty", "()Lnet/evletro/common/geo/BoundingBox;", "")]
				get {
					return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Geo.BoundingBox> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEmpty.()Lnet/evletro/common/geo/BoundingBox;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				}
			}

		}

	}
}
