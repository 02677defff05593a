/*
 * Read-only managed peer over the Java class net/evletro/push/data/Profile. It has no public
 * constructor, so instances exist only when the runtime wraps a Java Profile through the internal
 * constructor. Each property calls one Java getter nonvirtually: two return booleans by value and
 * three return strings that are converted from their local references.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push.Data
{
    [Register("net/evletro/push/data/Profile", DoNotGenerateAcw = true)]
    public sealed class Profile : Java.Lang.Object
    {
        /// <summary>
        /// Shared per-type lookup of the Java class and its getters.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/Profile", typeof(Profile));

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

        /// <summary>
        /// The only constructor: wraps an existing Java reference, with transfer telling whether
        /// the peer takes it over.
        /// </summary>
        internal Profile(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public unsafe bool Active
        {
            [Register("getActive", "()Z", "")]
            get
            {
                // A Java boolean comes back by value, so nothing needs releasing.
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getActive.()Z", this, null);
            }
        }

        public unsafe bool GenericMessages
        {
            [Register("getGenericMessages", "()Z", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("getGenericMessages.()Z", this, null);
            }
        }

        public unsafe string Id
        {
            [Register("getId", "()Ljava/lang/String;", "")]
            get
            {
                // The returned local reference goes to GetString with TransferLocalRef, which
                // takes it over.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getId.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string Reference
        {
            [Register("getReference", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getReference.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        /// <summary>
        /// A Java string, unlike the int Type of SimpleOdv.
        /// </summary>
        public unsafe string Type
        {
            [Register("getType", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getType.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
