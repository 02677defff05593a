/*
 * Binding peer with no bound members: it gives C# a typed wrapper for references to the registered
 * Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Sollevik.Mticket.Model.Customer {

	[global::Android.Runtime.Register ("de/sollevik/mticket/model/customer/CustomerData", DoNotGenerateAcw=true)]
	public class CustomerData : global::Java.Lang.Object {
		/// <summary>
		/// Built once, when the type is first used. The two threshold properties read the Java
		/// class handle and the managed type from it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("de/sollevik/mticket/model/customer/CustomerData", typeof (CustomerData));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CustomerData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
