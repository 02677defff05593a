/*
 * Typed C# wrapper for references to an existing Java class, with no Java fields, methods or
 * public constructors bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace DE.Sollevik.Mticket.Request {

	/// <summary>
	/// DoNotGenerateAcw: the Java class already exists, so the build makes no Java callable wrapper
	/// for this C# type.
	/// </summary>
	[global::Android.Runtime.Register ("de/sollevik/mticket/request/HttpResponseStatus", DoNotGenerateAcw=true)]
	public class HttpResponseStatus : global::Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("de/sollevik/mticket/request/HttpResponseStatus", typeof (HttpResponseStatus));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected HttpResponseStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
