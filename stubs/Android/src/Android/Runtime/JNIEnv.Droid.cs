// Stands in for the JNIEnv calls of Mono.Android that old-style bindings (TorleVik.Droid's RootAccessChecker)
// and a host handing objects to a Java library make: classes, static methods and creating an
// instance, answered by the in-process JVM.
using System;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
    public partial struct JValue
    {
        public JValue(int i)
        {
            value = new JniArgumentValue(i);
        }
    }

    public static partial class JNIEnv
    {
        public static IntPtr FindClass(string classname, ref IntPtr cachedJniClassHandle) =>
            cachedJniClassHandle != IntPtr.Zero ? cachedJniClassHandle : cachedJniClassHandle = Jvm.FindClass(classname);

        /// <summary>
        /// Goes through GetMethodID, so neither the method's existence nor its being static is
        /// checked. Mono.Android's lookup throws NoSuchMethodError when no static method of that
        /// name and signature exists.
        /// </summary>
        public static IntPtr GetStaticMethodID(IntPtr kls, string name, string signature) => GetMethodID(kls, name, signature);

        public static unsafe bool CallStaticBooleanMethod(IntPtr jclass, IntPtr jmethod) => (bool)Jvm.Call(null, Jvm.TypeOf(jclass), (string)Jvm.Get(jmethod), null);

        public static unsafe void CallStaticVoidMethod(IntPtr jclass, IntPtr jmethod, params JValue[] parms)
        {
            fixed (JValue* p = parms)
                Jvm.Call(null, Jvm.TypeOf(jclass), (string)Jvm.Get(jmethod), (JniArgumentValue*)p);
        }

        public static IntPtr StartCreateInstance(Type type, string jniCtorSignature, params JValue[] parms)
        {
            while (type.GetCustomAttribute<RegisterAttribute>(false) == null)
                type = type.BaseType;
            return Jvm.Alloc(Jvm.FindClass(Jvm.Name(type)));
        }

        public static IntPtr StartCreateInstance(IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) => Jvm.Alloc(jclass);

        public static unsafe void FinishCreateInstance(IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* p = constructorParameters)
                Jvm.Call(Jvm.Get(instance), null, "<init>." + jniCtorSignature, (JniArgumentValue*)p);
        }

        public static void FinishCreateInstance(IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) =>
            FinishCreateInstance(instance, ((string)Jvm.Get(constructorId)).Substring("<init>.".Length), constructorParameters);
    }
}
