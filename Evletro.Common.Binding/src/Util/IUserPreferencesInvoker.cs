/*
 * Wraps an existing Java object of net/evletro/common/util/UserPreferences and forwards typed get
 * and set calls by string key, along with contains, remove, apply and commit. Each call that takes
 * a key first turns it into a new Java string local reference. It then invokes the Java method by
 * name and signature through the shared member table. Each local reference is deleted in a finally
 * block, so none is left behind even when the Java call throws. Getters pass the caller's default
 * to Java, and the Java side decides when to return it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Util {

	/// <summary>
	/// Binds the class to the Java type name without generating a Java wrapper class.
	/// </summary>
	[global::Android.Runtime.Register ("net/evletro/common/util/UserPreferences", DoNotGenerateAcw=true)]
	internal class IUserPreferencesInvoker : global::Java.Lang.Object, IUserPreferences {
		/// <summary>
		/// Shared, lazily resolved lookups for every method id used below.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/util/UserPreferences", typeof (IUserPreferencesInvoker));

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
		/// Adopts a Java reference that already exists; the invoker never creates the preferences
		/// object.
		/// </summary>
		public IUserPreferencesInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Takes no arguments, so null is passed in place of an argument array.
		/// </summary>
		public unsafe void Apply ()
		{
			const string __id = "apply.()V";
			_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Returns the Java boolean result unchanged.
		/// </summary>
		public unsafe bool Commit ()
		{
			const string __id = "commit.()Z";
			return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, null);
		}

		public unsafe bool Contains (string key)
		{
			const string __id = "contains.(Ljava/lang/String;)Z";
			// The key becomes a JNI local reference, which this method must free itself.
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				// The argument array lives on the stack only for the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				// Frees the key reference on both success and failure, because each call would
				// otherwise add a local reference that is never freed.
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe void Remove (string key)
		{
			const string __id = "remove.(Ljava/lang/String;)V";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_key);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe bool GetBoolean (string key, bool @default)
		{
			// The signature reads as a String key and a boolean default in, and a boolean out.
			const string __id = "getBoolean.(Ljava/lang/String;Z)Z";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				// The default travels to Java as a plain value; the managed side never checks
				// whether the key exists.
				__args [1] = new JniArgumentValue (@default);
				return _members.InstanceMethods.InvokeAbstractBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe void SetBoolean (string key, bool value)
		{
			// The same key conversion and cleanup as the getters, but this call returns nothing.
			const string __id = "setBoolean.(Ljava/lang/String;Z)V";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe double GetDouble (string key, double @default)
		{
			// D in the signature is a Java double, which matches the double passed and returned
			// here.
			const string __id = "getDouble.(Ljava/lang/String;D)D";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (@default);
				return _members.InstanceMethods.InvokeAbstractDoubleMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe void SetDouble (string key, double value)
		{
			const string __id = "setDouble.(Ljava/lang/String;D)V";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe float GetFloat (string key, float @default)
		{
			const string __id = "getFloat.(Ljava/lang/String;F)F";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (@default);
				// F is a Java float, so the result is read with the Single invoke.
				return _members.InstanceMethods.InvokeAbstractSingleMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe void SetFloat (string key, float value)
		{
			const string __id = "setFloat.(Ljava/lang/String;F)V";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe int GetInt (string key, int @default)
		{
			const string __id = "getInt.(Ljava/lang/String;I)I";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (@default);
				return _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe void SetInt (string key, int value)
		{
			const string __id = "setInt.(Ljava/lang/String;I)V";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe long GetLong (string key, long @default)
		{
			// J is a Java long, so the result is read as Int64.
			const string __id = "getLong.(Ljava/lang/String;J)J";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (@default);
				return _members.InstanceMethods.InvokeAbstractInt64Method (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe void SetLong (string key, long value)
		{
			const string __id = "setLong.(Ljava/lang/String;J)V";
			IntPtr native_key = JNIEnv.NewString (key);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
			}
		}

		public unsafe string GetString (string key, string @default)
		{
			// Both the key and the default are Java strings, and the result is a Java String.
			const string __id = "getString.(Ljava/lang/String;Ljava/lang/String;)Ljava/lang/String;";
			IntPtr native_key = JNIEnv.NewString (key);
			// The default also needs its own local reference, which is freed in the same finally
			// block as the key.
			IntPtr native_default = JNIEnv.NewString (@default);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_default);
				// TransferLocalRef hands the returned local reference to GetString, which converts
				// it to a managed string and takes over freeing it.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				// Both argument references are deleted whatever the Java call does.
				JNIEnv.DeleteLocalRef (native_default);
			}
		}

		public unsafe void SetString (string key, string value)
		{
			const string __id = "setString.(Ljava/lang/String;Ljava/lang/String;)V";
			IntPtr native_key = JNIEnv.NewString (key);
			// The value also becomes a local reference and is freed next to the key.
			IntPtr native_value = JNIEnv.NewString (value);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_key);
				__args [1] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_key);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}
	}
}
