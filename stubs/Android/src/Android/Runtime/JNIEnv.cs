// Stands in for Android.Runtime.JNIEnv and JValue of Mono.Android: the JNI calls that generated
// bindings make, answered by the in-process JVM.
using System;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime
{
    [StructLayout(LayoutKind.Explicit)]
    public partial struct JValue
    {
        [FieldOffset(0)] JniArgumentValue value;

        public JValue(IntPtr l)
        {
            value = new JniArgumentValue(l);
        }

        public JValue(bool z)
        {
            value = new JniArgumentValue(z);
        }
    }

    public static partial class JNIEnv
    {
        internal static object Take(IntPtr handle, JniHandleOwnership transfer, Type type)
        {
            var value = Jvm.ToManaged(Jvm.Get(handle), type);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                Jvm.Delete(handle);
            return value;
        }

        public static IntPtr NewString(string text) => Jvm.NewRef(text);

        public static string GetString(IntPtr handle, JniHandleOwnership transfer) => (string)Take(handle, transfer, typeof(string));

        public static void DeleteLocalRef(IntPtr handle) => Jvm.Delete(handle);

        /// <summary>
        /// No local/global distinction is kept here, unlike JNI: NewGlobalRef makes an ordinary
        /// reference, and DeleteLocalRef and DeleteGlobalRef both end in Jvm.Delete.
        /// </summary>
        public static IntPtr NewGlobalRef(IntPtr handle) => Jvm.NewRef(Jvm.Get(handle));

        public static void DeleteGlobalRef(IntPtr handle) => Jvm.Delete(handle);

        public static IntPtr ToLocalJniHandle(IJavaObject value) => value == null ? IntPtr.Zero : Jvm.NewRef(Jvm.Get(value.Handle));

        public static IntPtr NewArray(byte[] array) => Jvm.NewRef(Jvm.ToJava(array));

        public static IntPtr NewArray<T>(T[] array) => Jvm.NewRef(Jvm.ToJava(array));

        public static void CopyArray(IntPtr src, byte[] dest) => Array.Copy((byte[])Jvm.Get(src), dest, dest.Length);

        public static Array GetArray(IntPtr array_ptr, JniHandleOwnership transfer, Type element_type) => (Array)Take(array_ptr, transfer, element_type.MakeArrayType());

        public static bool IsInstanceOf(IntPtr obj, IntPtr clazz) => Jvm.IsInstance(Jvm.Get(obj), Jvm.ClassName(clazz));

        public static string GetClassNameFromInstance(IntPtr obj) => Jvm.Name(Jvm.Get(obj).GetType()).Replace('/', '.');

        public static IntPtr GetObjectClass(IntPtr obj) => Jvm.ClassOf(Jvm.Get(obj));

        /// <summary>
        /// Builds an id from name and signature without looking the method up, so a missing method
        /// fails only when called. Mono.Android throws NoSuchMethodError here.
        /// </summary>
        public static IntPtr GetMethodID(IntPtr kls, string name, string signature) => Jvm.NewRef(name + "." + signature);

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod) => CallObjectMethod(jobject, jmethod, null);

        public static unsafe IntPtr CallObjectMethod(IntPtr jobject, IntPtr jmethod, JValue* parms) => Jvm.NewRef(Jvm.Call(Jvm.Get(jobject), null, (string)Jvm.Get(jmethod), (JniArgumentValue*)parms));
    }
}
