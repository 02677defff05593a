/*
 * Managed peer over the Java class net/evletro/push/data/TimeFilter, the element type of the times
 * of NotificationStop. The public constructor builds the Java object through JNI from four ints
 * and an optional Long, and the read-only properties call the Java getters: four return ints by
 * value and one returns a Long peer. The internal constructor wraps an existing Java object
 * instead.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push.Data
{
    [Register("net/evletro/push/data/TimeFilter", DoNotGenerateAcw = true)]
    public sealed class TimeFilter : Java.Lang.Object
    {
        /// <summary>
        /// JNI signature: four ints and a Long, returning void; the argument slots below follow
        /// this order.
        /// </summary>
        private const string CtorSignature = "(IIIILjava/lang/Long;)V";

        private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/TimeFilter", typeof(TimeFilter));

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

        internal TimeFilter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", CtorSignature, "")]
        public unsafe TimeFilter(int from, int to, int daysOfWeek, int threshold, Java.Lang.Long validUntil)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A peer that already has a Java object attached does not create another.
            if (Handle != IntPtr.Zero)
                return;

            // No local references are made here, since the ints go by value and validUntil is
            // passed by its own handle, so the finally block only keeps validUntil alive.
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(from);
                args[1] = new JniArgumentValue(to);
                args[2] = new JniArgumentValue(daysOfWeek);
                args[3] = new JniArgumentValue(threshold);
                // A null validUntil passes a null Java reference, so the Java side receives null.
                args[4] = new JniArgumentValue(validUntil == null ? IntPtr.Zero : validUntil.Handle);
                var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
                // The peer takes over the new local reference before the Java constructor is
                // finished by the next call.
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
            }
            finally
            {
                GC.KeepAlive(validUntil);
            }
        }

        public unsafe int DaysOfWeek
        {
            [Register("getDaysOfWeek", "()I", "")]
            get
            {
                // Each int getter returns by value, so no reference is released.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getDaysOfWeek.()I", this, null);
            }
        }

        public unsafe int From
        {
            [Register("getFrom", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getFrom.()I", this, null);
            }
        }

        public unsafe int Threshold
        {
            [Register("getThreshold", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getThreshold.()I", this, null);
            }
        }

        public unsafe int To
        {
            [Register("getTo", "()I", "")]
            get
            {
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getTo.()I", this, null);
            }
        }

        public unsafe Java.Lang.Long ValidUntil
        {
            [Register("getValidUntil", "()Ljava/lang/Long;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getValidUntil.()Ljava/lang/Long;", this, null);
                // Wraps the returned Java Long in a managed peer and takes over its local
                // reference.
                return GetObject<Java.Lang.Long>(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
