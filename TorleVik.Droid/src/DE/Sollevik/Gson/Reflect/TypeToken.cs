/*
 * Managed peer of an existing Java class that binds no Java members. It only holds a Java
 * reference and reports its class for JNI dispatch.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Sollevik.Gson.Reflect {

	[global::Android.Runtime.Register ("de/sollevik/gson/reflect/TypeToken", DoNotGenerateAcw=true)]
	public class TypeToken : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("de/sollevik/gson/reflect/TypeToken", typeof (TypeToken));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it wraps a reference that already exists. transfer
		/// says whether the peer takes that reference over.
		/// </summary>
		protected TypeToken (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
