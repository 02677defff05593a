/*
 * Wraps an existing Java object of type net/evletro/common/logger/Appender so managed code can
 * call its debug, error, info, trace and warn methods. Each call puts the message's JNI handle
 * into a one-slot argument array on the stack. It then dispatches by JNI name and signature
 * through the static member table that all instances share. The constructor only adopts a Java
 * reference it is given and never creates a Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Logger {

	/// <summary>
	/// Binds this class to the Java type name; DoNotGenerateAcw means no Java wrapper class is
	/// generated for it.
	/// </summary>
	[global::Android.Runtime.Register ("net/evletro/common/logger/Appender", DoNotGenerateAcw=true)]
	internal class IAppenderInvoker : global::Java.Lang.Object, IAppender {
		/// <summary>
		/// Caches JNI class and method lookups for the Java type, built once and shared by every
		/// instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/logger/Appender", typeof (IAppenderInvoker));

		/// <summary>
		/// The JNI handle of the Java class, read from the shared member table.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Adopts an existing Java reference; transfer tells the base whether it now owns that
		/// reference.
		/// </summary>
		public IAppenderInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe void Debug (global::Java.Lang.Object message)
		{
			// The id is the Java method name, a dot, then its JNI signature, and it must match the
			// Java method exactly for the lookup to succeed.
			const string __id = "debug.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null message is passed as IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				// Abstract invocation dispatches to whichever implementation the Java object has.
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				// Keeps the managed message reachable until the Java call returns, so its handle
				// stays valid during the call.
				GC.KeepAlive (message);
			}
		}

		public unsafe void Error (global::Java.Lang.Object message)
		{
			const string __id = "error.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (message);
			}
		}

		public unsafe void Info (global::Java.Lang.Object message)
		{
			const string __id = "info.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (message);
			}
		}

		public unsafe void Trace (global::Java.Lang.Object message)
		{
			const string __id = "trace.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (message);
			}
		}

		public unsafe void Warn (global::Java.Lang.Object message)
		{
			const string __id = "warn.(Ljava/lang/Object;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (message);
			}
		}
	}
}
