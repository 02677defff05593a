/*
 * Managed peer over the Java class net/evletro/push/data/Leg. The public constructor builds the
 * Java object through JNI from a service, service key, transport-mode number, description and a
 * list of SimpleOdv stops, and the read-only properties call the matching Java getters and turn
 * their results back into managed values. The runtime can also wrap an existing Java Leg through
 * the internal constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Push.Data
{
    [Register("net/evletro/push/data/Leg", DoNotGenerateAcw = true)]
    public sealed class Leg : Java.Lang.Object
    {
        /// <summary>
        /// JNI signature of the Java constructor: String, String, int, String, List, returning
        /// void; the argument array built in the constructor must follow this order.
        /// </summary>
        private const string CtorSignature = "(Ljava/lang/String;Ljava/lang/String;ILjava/lang/String;Ljava/util/List;)V";

        /// <summary>
        /// Shared per-type lookup of the Java class and its methods; every getter and the
        /// constructor go through it.
        /// </summary>
        private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/push/data/Leg", typeof(Leg));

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
        /// Wraps an already existing Java reference; transfer says whether this peer takes over
        /// that reference or leaves it with the caller.
        /// </summary>
        internal Leg(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", CtorSignature, "")]
        public unsafe Leg(string service, string serviceKey, int meansOfTransport, string description, IList<SimpleOdv> stops)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // When a Java object is already attached to this peer, no second one is created.
            if (Handle != IntPtr.Zero)
                return;

            // Each of these four is a JNI local reference; the finally block frees all of them
            // whether or not construction succeeds.
            IntPtr nativeService = JNIEnv.NewString(service);
            IntPtr nativeServiceKey = JNIEnv.NewString(serviceKey);
            IntPtr nativeDescription = JNIEnv.NewString(description);
            IntPtr nativeStops = JavaList<SimpleOdv>.ToLocalJniHandle(stops);
            try
            {
                // Five slots in signature order; slot 2 holds the int by value, while the others
                // hold the local references made above.
                JniArgumentValue* args = stackalloc JniArgumentValue[5];
                args[0] = new JniArgumentValue(nativeService);
                args[1] = new JniArgumentValue(nativeServiceKey);
                args[2] = new JniArgumentValue(meansOfTransport);
                args[3] = new JniArgumentValue(nativeDescription);
                args[4] = new JniArgumentValue(nativeStops);
                // The two calls between them create and construct the Java object; SetHandle runs
                // in between so the peer owns the new local reference before the Java constructor
                // finishes.
                var reference = _members.InstanceMethods.StartCreateInstance(CtorSignature, GetType(), args);
                SetHandle(reference.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(CtorSignature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(nativeService);
                JNIEnv.DeleteLocalRef(nativeServiceKey);
                JNIEnv.DeleteLocalRef(nativeDescription);
                JNIEnv.DeleteLocalRef(nativeStops);
                // Keeps the managed stops list reachable until after the JNI calls that used its
                // converted handle.
                GC.KeepAlive(stops);
            }
        }

        public unsafe string Description
        {
            [Register("getDescription", "()Ljava/lang/String;", "")]
            get
            {
                // Called nonvirtually on this exact Java class; the returned local reference is
                // handed to GetString with TransferLocalRef, which takes it over, so it is not
                // deleted here.
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getDescription.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe int MeansOfTransport
        {
            [Register("getMeansOfTransport", "()I", "")]
            get
            {
                // A Java int comes back by value, so there is no reference to release.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getMeansOfTransport.()I", this, null);
            }
        }

        public unsafe string Service
        {
            [Register("getService", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getService.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe string ServiceKey
        {
            [Register("getServiceKey", "()Ljava/lang/String;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getServiceKey.()Ljava/lang/String;", this, null);
                return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        public unsafe IList<SimpleOdv> Stops
        {
            [Register("getStops", "()Ljava/util/List;", "")]
            get
            {
                var result = _members.InstanceMethods.InvokeNonvirtualObjectMethod("getStops.()Ljava/util/List;", this, null);
                // Wraps the returned Java list as a managed IList of SimpleOdv, taking over its
                // local reference.
                return JavaList<SimpleOdv>.FromJniHandle(result.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }
    }
}
