/*
 * Binds the Java GetHttpRequest class for .NET; it takes no payload and adds nothing beyond
 * construction over EvletroHttpRequest. The no-argument constructor creates the Java object and
 * binds this wrapper to it, while GetHttpRequestInvoker wraps Java instances without a managed
 * subclass and reads their log tag from Java.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request
{
	[Register("net/evletro/common/http/request/GetHttpRequest", DoNotGenerateAcw = true)]
	[JavaTypeParameters(new string[] { "ResultType" })]
	public abstract class GetHttpRequest : EvletroHttpRequest
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/common/http/request/GetHttpRequest", typeof(GetHttpRequest));

		// Raw JNI handle to the Java class, from the same peer members used for every call.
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
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		// Attaches to an existing Java object rather than creating one.
		protected GetHttpRequest(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		[Register(".ctor", "()V", "")]
		public unsafe GetHttpRequest() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string signature = "()V";

			// Skipped when a Java object is already attached, so one managed construction never
			// produces two Java objects.
			if (Handle != IntPtr.Zero)
				return;

			// No arguments are marshalled, so null is passed for the argument array and no local
			// references need releasing.
			JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
			SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance(signature, this, null);
		}
	}

	/// <summary>
	/// Fallback type for Java instances whose concrete class has no managed binding; it only has to
	/// supply LogTag, the one member it overrides.
	/// </summary>
	[Register("net/evletro/common/http/request/GetHttpRequest", DoNotGenerateAcw = true)]
	internal class GetHttpRequestInvoker : GetHttpRequest
	{
		private static readonly JniPeerMembers _members = new XAPeerMembers("net/evletro/common/http/request/GetHttpRequest", typeof(GetHttpRequestInvoker));

		public GetHttpRequestInvoker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
		{
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override JniPeerMembers JniPeerMembers
		{
			get { return _members; }
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected override Type ThresholdType
		{
			get { return _members.ManagedPeerType; }
		}

		protected override unsafe string LogTag
		{
			[Register("getLogTag", "()Ljava/lang/String;", "GetGetLogTagHandler")]
			get
			{
				JniObjectReference result = _members.InstanceMethods.InvokeAbstractObjectMethod("getLogTag.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString(result.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
