/*
 * Managed peer over the Java class net/evletro/push/data/NotificationStop. The public constructor
 * builds the Java object through JNI from a key, a name, an array of TimeFilter peers and an
 * optional Long push id, and the read-only properties call the Java getters and convert each
 * result back. The internal constructor lets the runtime wrap an existing Java object instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push.Data
{
    [Register("net/evletro/push/data/NotificationStop", DoNotGenerateAcw = true)]
    public sealed class NotificationStop : Java.Lang.Object
    {
        /// <summary>
        /// JNI signature: String, String, TimeFilter array, Long, returning void; the four argument
        /// slots below follow it.
        /// </summary>
        private const string CtorSignature = "(Ljava/lang/String;Ljava/lang/String;[Lnet/evletro/push/data/TimeFilter;Ljava/lang/Long;)V";

        private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/NotificationStop", typeof(NotificationStop));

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
        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        internal NotificationStop(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", CtorSignature, "")]
        public unsafe NotificationStop(string key, string name, TimeFilter[] times, Java.Lang.Long pushId)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A peer that already has a Java object attached does not create another.
            if (Handle != IntPtr.Zero)
                return;

            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            // Builds a Java array holding the references of the given TimeFilter peers; it is a
            // local reference freed in the finally block.
            IntPtr nativeTimes = JNIEnv.NewArray(times);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[4];
                args[0] = new JniArgumentValue(nativeKey);
                args[1] = new JniArgumentValue(nativeName);
                args[2] = new JniArgumentValue(nativeTimes);
                // A null pushId passes a null Java reference, so the Java side receives null;
                // pushId is not converted, so there is no local reference for it to free.
                args[3] = new JniArgumentValue(pushId == null ? IntPtr.Zero : pushId.Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
                // The peer takes over the new local reference before the Java constructor is
                // finished by the next call.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeKey);
                JNIEnv.DeleteLocalRef(nativeName);
                JNIEnv.DeleteLocalRef(nativeTimes);
                // Keeps the managed array and the Long reachable until the JNI calls that used
                // their handles have returned.
                GC.KeepAlive(times);
                GC.KeepAlive(pushId);
            }
        }

        public unsafe string Key
        {
            [Register("getKey", "()Ljava/lang/String;", "")]
            get
            {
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

        public unsafe Java.Lang.Long PushId
        {
            [Register("getPushId", "()Ljava/lang/Long;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getPushId.()Ljava/lang/Long;", this, null);
                // Wraps the returned Java Long in a managed peer and takes over its local
                // reference.
                return GetObject<Java.Lang.Long>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe TimeFilter[] Times
        {
            [Register("getTimes", "()[Lnet/evletro/push/data/TimeFilter;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getTimes.()[Lnet/evletro/push/data/TimeFilter;", this, null);
                // Turns the returned Java array into a managed TimeFilter array, taking over the
                // local reference.
                return (TimeFilter[])JNIEnv.GetArray(result.Handle, JniHandleOwnership.TransferLocalRef, typeof(TimeFilter));
            }
        }
    }
}
