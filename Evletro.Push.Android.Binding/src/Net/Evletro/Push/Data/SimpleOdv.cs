/*
 * Managed peer over the Java class net/evletro/push/data/SimpleOdv, the element type of the stop
 * list of Leg. The public constructor builds the Java object through JNI from a key, a name and an
 * int type; the read-only properties call the Java getters and convert their results. The internal
 * constructor wraps an existing Java object instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push.Data
{
    [Register("net/evletro/push/data/SimpleOdv", DoNotGenerateAcw = true)]
    public sealed class SimpleOdv : Java.Lang.Object
    {
        /// <summary>
        /// JNI signature: String, String, int, returning void.
        /// </summary>
        private const string CtorSignature = "(Ljava/lang/String;Ljava/lang/String;I)V";

        private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/SimpleOdv", typeof(SimpleOdv));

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

        internal SimpleOdv(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", CtorSignature, "")]
        public unsafe SimpleOdv(string key, string name, int type)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A peer that already has a Java object attached does not create another.
            if (Handle != IntPtr.Zero)
                return;

            // Both strings become JNI local references, freed in the finally block even when
            // construction throws.
            IntPtr nativeKey = JNIEnv.NewString(key);
            IntPtr nativeName = JNIEnv.NewString(name);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                args[0] = new JniArgumentValue(nativeKey);
                args[1] = new JniArgumentValue(nativeName);
                // The int type is passed by value and needs no release.
                args[2] = new JniArgumentValue(type);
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
            }
        }

        public unsafe string Key
        {
            [Register("getKey", "()Ljava/lang/String;", "")]
            get
            {
                // The returned local reference is handed to GetString with TransferLocalRef, which
                // takes it over.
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

        public unsafe int Type
        {
            [Register("getType", "()I", "")]
            get
            {
                // Returned by value, so there is no reference to release.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getType.()I", this, null);
            }
        }
    }
}
