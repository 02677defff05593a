/*
 * Mirrors a Java enum of response parsing formats as a managed class whose constants are fetched
 * from Java's static fields on each access. Values and ValueOf forward to the enum's static
 * methods. The internal constructor means instances come only from wrapping Java objects.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Request
{
	///<summary>An enumeration of Java Enum values.</summary>
	[global::Android.Runtime.Register ("net/evletro/common/http/request/EvletroHttpRequestResponseParsingType", DoNotGenerateAcw=true)]
	public sealed partial class EvletroHttpRequestResponseParsingType : global::Java.Lang.Enum {

		/// <summary>
		/// Shared lookup table tying this type to the Java enum; all field and method access below
		/// goes through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("net/evletro/common/http/request/EvletroHttpRequestResponseParsingType", typeof (EvletroHttpRequestResponseParsingType));

		/// <summary>
		/// Read from the Java static field on each access rather than cached in managed code, then
		/// wrapped with ownership of the local reference.
		/// </summary>
		[Register ("SERIALIZABLE_JSON")]
		public static global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType SerializableJson {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType> (_members.StaticFields.GetObjectValue ("SERIALIZABLE_JSON.Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Same lookup as SerializableJson, for the XML constant.
		/// </summary>
		[Register ("XML")]
		public static global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType Xml {
			get {
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType> (_members.StaticFields.GetObjectValue ("XML.Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Handle of the Java enum class itself.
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
		/// Internal, so instances are only created by wrapping existing Java enum objects.
		/// </summary>
		internal EvletroHttpRequestResponseParsingType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Java's valueOf needs an exact constant name such as SERIALIZABLE_JSON and rejects any
		/// other string; the managed string is copied into a new Java string for the call.
		/// </summary>
		[Register ("valueOf", "(Ljava/lang/String;)Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;", "")]
		public static unsafe global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType ValueOf (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				global::Java.Interop.JniObjectReference __result = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;", __args);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType> (__result.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// The Java string is a local reference made for this call only, so it is deleted
				// even if valueOf throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns a new array of all constants in Java declaration order, converted to managed
		/// wrappers.
		/// </summary>
		[Register ("values", "()[Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;", "")]
		public static unsafe global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType[] Values ()
		{
			const string __id = "values.()[Lnet/evletro/common/http/request/EvletroHttpRequestResponseParsingType;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Evletro.Common.Http.Request.EvletroHttpRequestResponseParsingType));
		}

	}
}
