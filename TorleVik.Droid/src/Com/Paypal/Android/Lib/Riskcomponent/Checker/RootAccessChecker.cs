/*
 * Exposes a Java class to managed code through JNI: four static boolean properties each call the
 * Java static method of the same name, and a constructor creates the Java peer object. class_ref
 * resolves the Java class and caches its handle in java_class_handle. Each property looks up its
 * method ID on first use, keeps it in its own static field, and then invokes the method. The
 * constructor creates the Java object either from the runtime type of a managed subclass or by
 * calling the Java no-argument constructor.
 */
using System;

using Android.Runtime;

namespace Com.Paypal.Android.Lib.Riskcomponent.Checker {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.checker']/class[@name='RootAccessChecker']"
	[global::Android.Runtime.Register ("com/paypal/android/lib/riskcomponent/checker/RootAccessChecker", DoNotGenerateAcw=true)]
	public class RootAccessChecker : global::Java.Lang.Object {

		/// <summary>
		/// Cached Java class handle, filled in by the FindClass call in class_ref; 'new' hides the
		/// base member of the same name.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// The cache field is passed by ref so that the lookup can store the class handle
				// there for later calls.
				return JNIEnv.FindClass ("com/paypal/android/lib/riskcomponent/checker/RootAccessChecker", ref java_class_handle);
			}
		}

		/// <summary>
		/// These two overrides tell the base class which Java class and which managed type this
		/// wrapper is bound to.
		/// </summary>
		protected override System.IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RootAccessChecker); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		protected RootAccessChecker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.checker']/class[@name='RootAccessChecker']/constructor[@name='RootAccessChecker' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public RootAccessChecker ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists, so returning here avoids
			// creating a second one.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass must have its Java peer created from its own type rather than
				// from this class.
				if (GetType () != typeof (RootAccessChecker)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// Zero means the constructor ID has not been looked up yet, so the lookup runs
				// only once.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// SetHandle must run before FinishCreateInstance, which reads Handle;
				// TransferLocalRef gives this wrapper ownership of the new local reference.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_isRooted;
		public static bool IsRooted {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.checker']/class[@name='RootAccessChecker']/method[@name='isRooted' and count(parameter)=0]"
			[Register ("isRooted", "()Z", "")]
			get {
				// Lazy lookup: the method ID is resolved on the first read and reused on every
				// later read.
				if (id_isRooted == IntPtr.Zero)
					id_isRooted = JNIEnv.GetStaticMethodID (class_ref, "isRooted", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isRooted);
				} finally {
				}
			}
		}

		static IntPtr id_isSUFound;
		public static bool IsSUFound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.checker']/class[@name='RootAccessChecker']/method[@name='isSUFound' and count(parameter)=0]"
			[Register ("isSUFound", "()Z", "")]
			get {
				if (id_isSUFound == IntPtr.Zero)
					id_isSUFound = JNIEnv.GetStaticMethodID (class_ref, "isSUFound", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSUFound);
				} finally {
				}
			}
		}

		static IntPtr id_isSuperuserApkFound;
		public static bool IsSuperuserApkFound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.checker']/class[@name='RootAccessChecker']/method[@name='isSuperuserApkFound' and count(parameter)=0]"
			[Register ("isSuperuserApkFound", "()Z", "")]
			get {
				if (id_isSuperuserApkFound == IntPtr.Zero)
					id_isSuperuserApkFound = JNIEnv.GetStaticMethodID (class_ref, "isSuperuserApkFound", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isSuperuserApkFound);
				} finally {
				}
			}
		}

		/// <summary>
		/// Uses the same cached-ID pattern as the properties above; each property keeps its own
		/// static ID field.
		/// </summary>
		static IntPtr id_isTestKeyFound;
		public static bool IsTestKeyFound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.paypal.android.lib.riskcomponent.checker']/class[@name='RootAccessChecker']/method[@name='isTestKeyFound' and count(parameter)=0]"
			[Register ("isTestKeyFound", "()Z", "")]
			get {
				if (id_isTestKeyFound == IntPtr.Zero)
					id_isTestKeyFound = JNIEnv.GetStaticMethodID (class_ref, "isTestKeyFound", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isTestKeyFound);
				} finally {
				}
			}
		}
	}
}
