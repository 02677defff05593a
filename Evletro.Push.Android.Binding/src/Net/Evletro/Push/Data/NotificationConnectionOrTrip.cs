/*
 * Wraps a Java data class that holds a route between two SimpleOdv endpoints, with a key, a name,
 * lists of Leg and TimeFilter values, a push id and a position, so managed code can create, read
 * and copy it over JNI. Every member goes through the shared static _members table, which resolves
 * a Java method from a "name.signature" string and invokes it on this instance's handle. The
 * public constructor and Copy both turn managed arguments into JNI handles and pass them in the
 * Java parameter order. They then delete the temporary local references and keep the managed
 * arguments reachable until the call returns. Each result comes back as a local reference that
 * passes to the returned wrapper or string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push.Data
{
    /// <summary>
    /// Maps this type onto the existing Java class with this JNI name; DoNotGenerateAcw means no
    /// Java callable wrapper class is emitted for it.
    /// </summary>
    [Register("net/evletro/push/data/NotificationConnectionOrTrip", DoNotGenerateAcw = true)]
    public sealed class NotificationConnectionOrTrip : Java.Lang.Object
    {
        /// <summary>
        /// JNI descriptor of the eight-argument Java constructor, used by both StartCreateInstance
        /// and FinishCreateInstance; its parameter order fixes the order in which the args array is
        /// filled.
        /// </summary>
        private const string CtorSignature = "(Lnet/evletro/push/data/SimpleOdv;Lnet/evletro/push/data/SimpleOdv;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;Ljava/lang/Long;Ljava/lang/Integer;)V";

        /// <summary>
        /// Per-type cache of the Java class reference and of method IDs; each getter, the setter,
        /// Copy and the constructor look up their Java member here by a "name.signature" key, so a
        /// key that matches no Java member fails only when that member is first called.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/NotificationConnectionOrTrip", typeof(NotificationConnectionOrTrip));

        /// <summary>
        /// Raw JNI handle of the Java class, visible only inside this assembly.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Hands the runtime the member table for this peer; the attributes hide it from editors
        /// and debugger views.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType report the Java class and the managed type this binding
        /// is registered for; the runtime compares against them when it decides how to dispatch
        /// calls for this peer.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, such as one that GetObject builds in the
        /// getters and in Copy; transfer tells whether this wrapper takes over the given reference
        /// and must release it.
        /// </summary>
        internal NotificationConnectionOrTrip(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object from managed values: a null origin, destination, pushId or
        /// position is sent as Java null, and the strings and lists are first converted into fresh
        /// local references.
        /// </summary>
        [Register(".ctor", CtorSignature, "")]
        public unsafe NotificationConnectionOrTrip(SimpleOdv origin, SimpleOdv destination, string key, string name, IList<Leg> legs, IList<TimeFilter> times, Java.Lang.Long pushId, Java.Lang.Integer position)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // If the base constructor has already bound a Java object to this peer, no second Java
            // object is created.
            if (Handle != IntPtr.Zero)
                return;

            // This method owns these four local references and deletes them in the finally block,
            // whether the Java constructor succeeds or throws.
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            // Turns each managed list into a Java list handle that the Java constructor can
            // accept.
            IntPtr nativeLegs = JavaList<Leg>.ToLocalJniHandle(legs);
            IntPtr nativeTimes = JavaList<TimeFilter>.ToLocalJniHandle(times);
            try
            {
                // The eight slots follow CtorSignature exactly: origin, destination, key, name,
                // legs, times, pushId, position. If two entries of the same JNI type, such as key
                // and name, were swapped, the call would still pass JNI checks but would store
                // each value in the other's field.
                JniArgumentValue* args = stackalloc JniArgumentValue[8];
                args[0] = new JniArgumentValue(origin == null ? IntPtr.Zero : origin.Handle);
                args[1] = new JniArgumentValue(destination == null ? IntPtr.Zero : destination.Handle);
                args[2] = new JniArgumentValue(nativeKey);
                args[3] = new JniArgumentValue(nativeName);
                args[4] = new JniArgumentValue(nativeLegs);
                args[5] = new JniArgumentValue(nativeTimes);
                args[6] = new JniArgumentValue(pushId == null ? IntPtr.Zero : pushId.Handle);
                args[7] = new JniArgumentValue(position == null ? IntPtr.Zero : position.Handle);
                // StartCreateInstance returns the reference to the new Java object. SetHandle
                // binds that reference to this peer and takes over the local reference. Only then
                // does FinishCreateInstance complete construction, so the peer is already
                // registered when the Java side finishes.
                var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
            }
            finally
            {
                // Deleting the temporary references keeps the JNI local reference table from
                // filling up when many objects are built on one thread.
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeName);
                JNIEnv.DeleteLocalRef(nativeLegs);
                JNIEnv.DeleteLocalRef(nativeTimes);
                // Keeps the managed wrappers reachable up to this point, so that none of them is
                // collected while the native call is still using a handle taken from it.
                GC.KeepAlive(origin);
                GC.KeepAlive(destination);
                GC.KeepAlive(legs);
                GC.KeepAlive(times);
                GC.KeepAlive(pushId);
                GC.KeepAlive(position);
            }
        }

        public unsafe SimpleOdv Destination
        {
            [Register("getDestination", "()Lnet/evletro/push/data/SimpleOdv;", "")]
            get
            {
                // A non-virtual call to the Java getter; GetObject takes over the returned local
                // reference and hands back a SimpleOdv wrapper.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getDestination.()Lnet/evletro/push/data/SimpleOdv;", this, null);
                return GetObject<SimpleOdv>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Key
        {
            [Register("getKey", "()Ljava/lang/String;", "")]
            get
            {
                // The Java String arrives as a local reference; GetString turns it into a managed
                // string and, through TransferLocalRef, also deletes the reference.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getKey.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe IList<Leg> Legs
        {
            [Register("getLegs", "()Ljava/util/List;", "")]
            get
            {
                // The returned Java list is exposed as a managed IList<Leg>, and that wrapper owns
                // the local reference after this call.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getLegs.()Ljava/util/List;", this, null);
                return JavaList<Leg>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Name
        {
            [Register("getName", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getName.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe SimpleOdv Origin
        {
            [Register("getOrigin", "()Lnet/evletro/push/data/SimpleOdv;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getOrigin.()Lnet/evletro/push/data/SimpleOdv;", this, null);
                return GetObject<SimpleOdv>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe Java.Lang.Integer Position
        {
            [Register("getPosition", "()Ljava/lang/Integer;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPosition.()Ljava/lang/Integer;", this, null);
                return GetObject<Java.Lang.Integer>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// This is the only property with a setter, so PushId is the one field that can be changed
        /// in place; changing any other value needs Copy.
        /// </summary>
        public unsafe Java.Lang.Long PushId
        {
            [Register("getPushId", "()Ljava/lang/Long;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPushId.()Ljava/lang/Long;", this, null);
                return GetObject<Java.Lang.Long>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [Register("setPushId", "(Ljava/lang/Long;)V", "")]
            set
            {
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    // A null value is sent to the Java setter as Java null.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setPushId.(Ljava/lang/Long;)V", this, args);
                }
                finally
                {
                    // Keeps value alive until the Java setter has returned, so that its handle
                    // stays valid during the call.
                    GC.KeepAlive(value);
                }
            }
        }

        public unsafe IList<TimeFilter> Times
        {
            [Register("getTimes", "()Ljava/util/List;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTimes.()Ljava/util/List;", this, null);
                return JavaList<TimeFilter>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Component1 through Component8 follow Kotlin's data-class convention and return the
        /// fields in constructor order. Here Component1 gives the origin, Component3 the key,
        /// Component5 the legs and Component8 the position.
        /// </summary>
        [Register("component1", "()Lnet/evletro/push/data/SimpleOdv;", "")]
        public unsafe SimpleOdv Component1()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Lnet/evletro/push/data/SimpleOdv;", this, null);
            return GetObject<SimpleOdv>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component2", "()Lnet/evletro/push/data/SimpleOdv;", "")]
        public unsafe SimpleOdv Component2()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Lnet/evletro/push/data/SimpleOdv;", this, null);
            return GetObject<SimpleOdv>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component3", "()Ljava/lang/String;", "")]
        public unsafe string Component3()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component3.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component4", "()Ljava/lang/String;", "")]
        public unsafe string Component4()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component4.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component5", "()Ljava/util/List;", "")]
        public unsafe IList<Leg> Component5()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component5.()Ljava/util/List;", this, null);
            return JavaList<Leg>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component6", "()Ljava/util/List;", "")]
        public unsafe IList<TimeFilter> Component6()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component6.()Ljava/util/List;", this, null);
            return JavaList<TimeFilter>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component7", "()Ljava/lang/Long;", "")]
        public unsafe Java.Lang.Long Component7()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component7.()Ljava/lang/Long;", this, null);
            return GetObject<Java.Lang.Long>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component8", "()Ljava/lang/Integer;", "")]
        public unsafe Java.Lang.Integer Component8()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component8.()Ljava/lang/Integer;", this, null);
            return GetObject<Java.Lang.Integer>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Calls the Java copy method with all eight values passed explicitly, so no field falls
        /// back to the current object's value. For example, passing null for name gives a copy
        /// whose name is null rather than the original name. The result is wrapped as a new managed
        /// peer.
        /// </summary>
        [Register("copy", "(Lnet/evletro/push/data/SimpleOdv;Lnet/evletro/push/data/SimpleOdv;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;Ljava/lang/Long;Ljava/lang/Integer;)Lnet/evletro/push/data/NotificationConnectionOrTrip;", "")]
        public unsafe NotificationConnectionOrTrip Copy(SimpleOdv origin, SimpleOdv destination, string key, string name, IList<Leg> legs, IList<TimeFilter> times, Java.Lang.Long pushId, Java.Lang.Integer position)
        {
            // Uses the same conversion, ordering and cleanup as the constructor, and the eight
            // arguments again match the Java signature one for one.
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            IntPtr nativeLegs = JavaList<Leg>.ToLocalJniHandle(legs);
            IntPtr nativeTimes = JavaList<TimeFilter>.ToLocalJniHandle(times);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[8];
                args[0] = new JniArgumentValue(origin == null ? IntPtr.Zero : origin.Handle);
                args[1] = new JniArgumentValue(destination == null ? IntPtr.Zero : destination.Handle);
                args[2] = new JniArgumentValue(nativeKey);
                args[3] = new JniArgumentValue(nativeName);
                args[4] = new JniArgumentValue(nativeLegs);
                args[5] = new JniArgumentValue(nativeTimes);
                args[6] = new JniArgumentValue(pushId == null ? IntPtr.Zero : pushId.Handle);
                args[7] = new JniArgumentValue(position == null ? IntPtr.Zero : position.Handle);
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Lnet/evletro/push/data/SimpleOdv;Lnet/evletro/push/data/SimpleOdv;Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/util/List;Ljava/lang/Long;Ljava/lang/Integer;)Lnet/evletro/push/data/NotificationConnectionOrTrip;", this, args);
                return GetObject<NotificationConnectionOrTrip>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeName);
                JNIEnv.DeleteLocalRef(nativeLegs);
                JNIEnv.DeleteLocalRef(nativeTimes);
                GC.KeepAlive(origin);
                GC.KeepAlive(destination);
                GC.KeepAlive(legs);
                GC.KeepAlive(times);
                GC.KeepAlive(pushId);
                GC.KeepAlive(position);
            }
        }

        /// <summary>
        /// Wraps the Java companion class nested inside NotificationConnectionOrTrip; it has its
        /// own member table and the same peer plumbing as the outer type.
        /// </summary>
        [Register("net/evletro/push/data/NotificationConnectionOrTrip$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// The only Java constructor exposed here takes a Kotlin DefaultConstructorMarker,
            /// whose type keeps this signature distinct.
            /// </summary>
            private const string CtorSignature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

            private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/NotificationConnectionOrTrip$Companion", typeof(NotificationConnectionOrTrip.Companion));

            internal static IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            public override JniPeerMembers JniPeerMembers
            {
                get { return _members; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override IntPtr ThresholdClass
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            [EditorBrowsable(EditorBrowsableState.Never)]
            protected override Type ThresholdType
            {
                get { return _members.ManagedPeerType; }
            }

            internal Companion(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            /// <summary>
            /// Uses the same start, bind and finish sequence as the outer constructor; a null
            /// marker is sent as Java null.
            /// </summary>
            [Register(".ctor", CtorSignature, "")]
            public unsafe Companion(Kotlin.Jvm.Internal.DefaultConstructorMarker _constructor_marker)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                if (Handle != IntPtr.Zero)
                    return;

                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(_constructor_marker == null ? IntPtr.Zero : _constructor_marker.Handle);
                    var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
                    SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
                }
                finally
                {
                    GC.KeepAlive(_constructor_marker);
                }
            }
        }
    }
}
