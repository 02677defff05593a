/*
 * Minimal managed peer over the Java class com/paypal/android/lib/riskcomponent/SourceApp with no
 * callable Java members. Only the internal constructor exists, so instances arise only when the
 * runtime wraps a Java object, and managed code can hold or pass them on.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Paypal.Android.Lib.Riskcomponent {

	[global::Android.Runtime.Register ("com/paypal/android/lib/riskcomponent/SourceApp", DoNotGenerateAcw=true)]
	public sealed class SourceApp : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/paypal/android/lib/riskcomponent/SourceApp", typeof (SourceApp));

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
		/// Wraps an existing Java reference; transfer says whether the peer takes it over.
		/// </summary>
		internal SourceApp (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
