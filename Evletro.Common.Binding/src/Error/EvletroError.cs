/*
 * Wraps an existing Java error object so managed code can read its numeric code, message and tag.
 * Each property calls the matching Java getter through the shared member cache, and string results
 * are converted to managed strings.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Error {

	[global::Android.Runtime.Register ("net/evletro/common/error/EvletroError", DoNotGenerateAcw=true)]
	public sealed class EvletroError : global::Java.Lang.Object {
		/// <summary>
		/// Caches the Java class lookup and the method IDs resolved from the name-and-signature
		/// keys below. Every member of this wrapper goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/error/EvletroError", typeof (EvletroError));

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

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this wrapper
		/// binds, so the runtime can tell a bound instance from a subclass.
		/// </summary>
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
		/// Wraps a Java reference that already exists; transfer tells whether this wrapper takes
		/// over the reference passed in.
		/// </summary>
		internal EvletroError (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe int Code {
			[global::Android.Runtime.Register ("getCode", "()I", "")]
			get {
				const string __id = "getCode.()I";
				// Non-virtual call, so it runs the getCode defined on this Java class itself.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
		}

		public unsafe string Message {
			[global::Android.Runtime.Register ("getMessage", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getMessage.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Converts the returned local reference to a managed string and releases that
				// reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Tag {
			[global::Android.Runtime.Register ("getTag", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getTag.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
