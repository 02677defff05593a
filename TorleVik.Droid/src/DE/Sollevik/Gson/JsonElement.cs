/*
 * Managed peer over the Java class de/sollevik/gson/JsonElement, with no callable Java members.
 * Unlike the sealed peers, it is open for subclassing, and its constructor is protected, so only
 * subclasses can wrap an existing Java object through it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Sollevik.Gson {

	[global::Android.Runtime.Register ("de/sollevik/gson/JsonElement", DoNotGenerateAcw=true)]
	public class JsonElement : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("de/sollevik/gson/JsonElement", typeof (JsonElement));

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
		/// Subclasses pass the Java reference and its ownership on through this constructor.
		/// </summary>
		protected JsonElement (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
