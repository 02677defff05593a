/*
 * Exposes the Java enum net/evletro/common/http/base/PostBodyType to managed code as a sealed
 * wrapper over Java.Lang.Enum. The constants Json, Multipart and UrlEncodedForm are read from the
 * Java class's static fields on each access. ValueOf and Values call the enum's static methods.
 * All of these go through the one _members table. Instances only ever wrap existing Java objects,
 * because the one constructor is internal and takes a handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Net.Evletro.Common.Http.Base {
	[global::Android.Runtime.Register ("net/evletro/common/http/base/PostBodyType", DoNotGenerateAcw=true)]
	public sealed class PostBodyType : global::Java.Lang.Enum {


		// Metadata.xml XPath field reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostBodyType']/field[@name='Json']"
		[Register ("Json")]
		public static global::Net.Evletro.Common.Http.Base.PostBodyType Json {
			get {
				// The id joins the field name and its JNI type signature with a dot. A mismatch
				// only shows up at run time, when the field lookup fails.
				const string __id = "Json.Lnet/evletro/common/http/base/PostBodyType;";
				// Each get reads the static field again through JNI and receives a new local
				// reference. Callers that use a constant repeatedly can hold on to the result
				// instead.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// GetObject takes ownership of that local reference and maps the Java constant to
				// its managed peer.
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.PostBodyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostBodyType']/field[@name='Multipart']"
		[Register ("Multipart")]
		public static global::Net.Evletro.Common.Http.Base.PostBodyType Multipart {
			get {
				// Same lookup as Json, reading the Multipart field instead.
				const string __id = "Multipart.Lnet/evletro/common/http/base/PostBodyType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.PostBodyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostBodyType']/field[@name='UrlEncodedForm']"
		[Register ("UrlEncodedForm")]
		public static global::Net.Evletro.Common.Http.Base.PostBodyType UrlEncodedForm {
			get {
				// Same lookup as Json, reading the UrlEncodedForm field instead.
				const string __id = "UrlEncodedForm.Lnet/evletro/common/http/base/PostBodyType;";
				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.PostBodyType> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// Metadata.xml XPath class reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostBodyType']"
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
		/// Internal, so managed code cannot add constants. It only wraps a Java object it is given
		/// by handle.
		/// </summary>
		internal PostBodyType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}


		/// <summary>
		/// Keyed on the enum's JNI name and shared by the static properties, ValueOf and Values.
		/// </summary>
		static readonly JniPeerMembers _members =  new XAPeerMembers ("net/evletro/common/http/base/PostBodyType", typeof (PostBodyType));

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostBodyType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lnet/evletro/common/http/base/PostBodyType;", "")]
		public static unsafe global::Net.Evletro.Common.Http.Base.PostBodyType ValueOf (string p0)
		{
			// NewString copies the name into a Java string held as a local reference. The finally
			// block frees it whatever valueOf does.
			var native_p0 = JNIEnv.NewString (p0);
			try {
				const string __id = "valueOf.(Ljava/lang/String;)Lnet/evletro/common/http/base/PostBodyType;";
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The Java enum's valueOf matches constant names exactly. For example,
				// ValueOf("Multipart") returns the Multipart constant, while "multipart" or any
				// other unknown name makes the Java side throw IllegalArgumentException.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Net.Evletro.Common.Http.Base.PostBodyType> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='net.evletro.common.http.base']/class[@name='PostBodyType']/method[@name='values' and count(parameter)=0]"
		[global::Android.Runtime.Register ("values", "()[Lnet/evletro/common/http/base/PostBodyType;", "")]
		public static unsafe global::Net.Evletro.Common.Http.Base.PostBodyType[] Values ()
		{
			const string __id = "values.()[Lnet/evletro/common/http/base/PostBodyType;";
			// Null arguments, because values takes no parameters.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray builds a managed array with one wrapper per Java element and releases the
			// array's local reference. Java's values returns a fresh array on every call, so
			// changing the result leaves the enum untouched.
			return (global::Net.Evletro.Common.Http.Base.PostBodyType[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Net.Evletro.Common.Http.Base.PostBodyType));
		}
	}
}
