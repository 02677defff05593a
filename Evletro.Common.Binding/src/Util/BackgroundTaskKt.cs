/*
 * Exposes the two static methods of a Java class to C# through JNI, one to request a background
 * task by name and one to end a task by id. Both calls resolve the Java class and its methods
 * through the shared _members lookup, which also supplies the class handle and managed type for
 * the peer properties. Task ids cross the boundary as Java longs and are reinterpreted as unsigned
 * on the C# side, so an id returned by one call can be passed unchanged to the other.
 */
#pragma warning disable 1591

namespace Net.Evletro.Common.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='net.evletro.common.util']/class[@name='BackgroundTaskKt']"
	[global::Android.Runtime.Register ("net/evletro/common/util/BackgroundTaskKt", DoNotGenerateAcw=true)]
	public sealed class BackgroundTaskKt : global::Java.Lang.Object {
		/// <summary>
		/// The JNI class path here must match the Register attribute above, because every property
		/// and static call in this class resolves through this object.
		/// </summary>
		static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("net/evletro/common/util/BackgroundTaskKt", typeof (BackgroundTaskKt));

		/// <summary>
		/// Returns the same Java class handle as ThresholdClass.
		/// </summary>
		internal static new nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1421:This property will not be trimmed when consuming applications are trimmed", Justification = "'get_ManagedPeerType' is an Android API which requires JavaPeerStyle.XAPeerMembers")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override nint ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("CodeQuality", "CA1421:This property will not be trimmed when consuming applications are trimmed", Justification = "'get_ThresholdType' is an Android API which requires JavaPeerStyle.XAPeerMembers")]
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Advanced)]
		protected override global::System.Type ThresholdType {
			// This is typeof(BackgroundTaskKt), as given when _members was built.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The transfer argument states who owns the given Java reference and whether it must be
		/// released.
		/// </summary>
		internal BackgroundTaskKt (nint javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.util']/class[@name='BackgroundTaskKt']/method[@name='endBackgroundTask-VKZWuLQ' and count(parameter)=1 and parameter[1][@type='long']]"
		[global::Android.Runtime.Register ("endBackgroundTask-VKZWuLQ", "(J)V", "")]
		public static unsafe void EndBackgroundTask (ulong id)
		{
			// The lookup key is the Java method name followed by its JNI signature: one long
			// argument and a void return. Both parts must match the Java method exactly.
			const string __id = "endBackgroundTask-VKZWuLQ.(J)V";

			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			// The unsigned id is passed as its bits in the Java long slot of the "(J)V" signature;
			// ids above long.MaxValue arrive in Java as negative numbers.
			__args [0] = new global::Java.Interop.JniArgumentValue ((long) id);
			// The call runs the Java method and returns nothing to C#.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.util']/class[@name='BackgroundTaskKt']/method[@name='requestBackgroundTask' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("requestBackgroundTask", "(Ljava/lang/String;)J", "")]
		public static unsafe ulong RequestBackgroundTask (string name)
		{
			// The signature takes one Java String and returns a Java long.
			const string __id = "requestBackgroundTask.(Ljava/lang/String;)J";

			// NewString creates a JNI local reference, and the finally block deletes it even when
			// the Java call throws.
			nint native_name = global::Android.Runtime.JNIEnv.NewString (name);
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue (native_name);
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				// The Java long is reinterpreted bit for bit, so a Java result of -1 becomes
				// 18446744073709551615. The (long) cast in EndBackgroundTask turns it back into
				// the same bits.
				return (ulong) __rm;
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_name);
			}
		}
	}
}
#pragma warning restore 1591
