/*
 * Wraps a Java data class holding a key, a name, a list of TimeFilter values and a push id, so
 * managed code can create, read and copy it over JNI. A static member table resolves each Java
 * method from a "name.signature" string and invokes it non-virtually on this instance's handle.
 * Arguments are converted to local references that are deleted in finally blocks, and each result
 * goes to a wrapper or string that takes over the returned reference. PushId is the only value
 * that can be set after construction; the nested Companion type wraps the Java companion class.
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
    /// Maps this type onto the existing Java class; DoNotGenerateAcw means no Java callable wrapper
    /// is emitted for it.
    /// </summary>
    [Register("net/evletro/push/data/NotificationLine", DoNotGenerateAcw = true)]
    public sealed class NotificationLine : Java.Lang.Object
    {
        /// <summary>
        /// JNI descriptor of the four-argument Java constructor; its order (key, name, times,
        /// pushId) fixes the layout of the args array.
        /// </summary>
        private const string CtorSignature = "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/Long;)V";

        /// <summary>
        /// Caches the Java class reference and method IDs for every call made by this type, each
        /// looked up by its "name.signature" key.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/NotificationLine", typeof(NotificationLine));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives the runtime this type's member table; ThresholdClass and ThresholdType below
        /// report the registered Java class and managed type for call dispatch.
        /// </summary>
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

        /// <summary>
        /// Wraps an existing Java object, as GetObject does for the result of Copy; transfer tells
        /// whether this wrapper takes over the reference.
        /// </summary>
        internal NotificationLine(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Creates a new Java object; a null pushId is sent as Java null, and the strings and the
        /// list are converted to local references first.
        /// </summary>
        [Register(".ctor", CtorSignature, "")]
        public unsafe NotificationLine(string key, string name, IList<TimeFilter> times, Java.Lang.Long pushId)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Stops here if a Java object is already bound to this peer, so that a second one is
            // never created.
            if (Handle != IntPtr.Zero)
                return;

            // These three local references belong to this method and are deleted in the finally
            // block even if the Java constructor throws.
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            IntPtr nativeTimes = JavaList<TimeFilter>.ToLocalJniHandle(times);
            try
            {
                // Four slots filled in CtorSignature order; key and name share a JNI type, so
                // swapping them would not be caught at the call.
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeKey);
                args[1] = new JniArgumentValue(nativeName);
                args[2] = new JniArgumentValue(nativeTimes);
                args[3] = new JniArgumentValue(pushId == null ? IntPtr.Zero : pushId.Handle);
                // The new reference is bound to this peer before FinishCreateInstance runs, so the
                // peer is registered when construction completes.
                var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeName);
                JNIEnv.DeleteLocalRef(nativeTimes);
                // Only times and pushId are kept alive here: key and name were already turned into
                // Java strings by NewString, while the other two may carry Java handles tied to
                // the managed objects.
                GC.KeepAlive(times);
                GC.KeepAlive(pushId);
            }
        }

        public unsafe string Key
        {
            [Register("getKey", "()Ljava/lang/String;", "")]
            get
            {
                // GetString builds a managed string from the returned Java String and, through
                // TransferLocalRef, deletes the local reference.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getKey.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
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

        /// <summary>
        /// The only settable property, so it is the one value that can change without building a
        /// copy.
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
                    // A null value is sent to setPushId as Java null, and value is kept alive
                    // until the call has returned.
                    args[0] = new JniArgumentValue(value == null ? IntPtr.Zero : value.Handle);
                    _members.InstanceMethods.InvokeNonvirtualVoidMethod("setPushId.(Ljava/lang/Long;)V", this, args);
                }
                finally
                {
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
                // Exposes the returned Java list as a managed IList<TimeFilter> that owns the
                // local reference.
                return JavaList<TimeFilter>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// Component1 to Component4 return the fields in constructor order, following Kotlin's
        /// data-class convention: key, name, times, pushId.
        /// </summary>
        [Register("component1", "()Ljava/lang/String;", "")]
        public unsafe string Component1()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component1.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component2", "()Ljava/lang/String;", "")]
        public unsafe string Component2()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component2.()Ljava/lang/String;", this, null);
            return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component3", "()Ljava/util/List;", "")]
        public unsafe IList<TimeFilter> Component3()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component3.()Ljava/util/List;", this, null);
            return JavaList<TimeFilter>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        [Register("component4", "()Ljava/lang/Long;", "")]
        public unsafe Java.Lang.Long Component4()
        {
            var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("component4.()Ljava/lang/Long;", this, null);
            return GetObject<Java.Lang.Long>(result.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Passes all four values explicitly to the Java copy method, so a null argument, such as a
        /// null name, sets that field to null instead of keeping the current value.
        /// </summary>
        [Register("copy", "(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/Long;)Lnet/evletro/push/data/NotificationLine;", "")]
        public unsafe NotificationLine Copy(string key, string name, IList<TimeFilter> times, Java.Lang.Long pushId)
        {
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            // Uses the same conversion and cleanup as the constructor, so each temporary reference
            // is freed even if the Java copy throws.
            IntPtr nativeTimes = JavaList<TimeFilter>.ToLocalJniHandle(times);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeKey);
                args[1] = new JniArgumentValue(nativeName);
                args[2] = new JniArgumentValue(nativeTimes);
                args[3] = new JniArgumentValue(pushId == null ? IntPtr.Zero : pushId.Handle);
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("copy.(Ljava/lang/String;Ljava/lang/String;Ljava/util/List;Ljava/lang/Long;)Lnet/evletro/push/data/NotificationLine;", this, args);
                return GetObject<NotificationLine>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeName);
                JNIEnv.DeleteLocalRef(nativeTimes);
                GC.KeepAlive(times);
                GC.KeepAlive(pushId);
            }
        }

        /// <summary>
        /// Wraps the Java companion class nested inside NotificationLine, with its own member
        /// table.
        /// </summary>
        [Register("net/evletro/push/data/NotificationLine$Companion", DoNotGenerateAcw = true)]
        public sealed class Companion : Java.Lang.Object
        {
            /// <summary>
            /// The constructor's only parameter is a Kotlin DefaultConstructorMarker, whose type
            /// keeps the signature distinct.
            /// </summary>
            private const string CtorSignature = "(Lkotlin/jvm/internal/DefaultConstructorMarker;)V";

            private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/NotificationLine$Companion", typeof(NotificationLine.Companion));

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
            /// Follows the same start, bind and finish sequence as the outer constructor; a null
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
