// Stands in for Java.Lang.Reflect of Mono.Android: the peers of java.lang.reflect.Type and Field
// (types in TorleVik.Droid's Gson binding).
using System;
using Android.Runtime;

namespace Java.Lang.Reflect
{
    [Register("java/lang/reflect/Type", "", "Java.Lang.Reflect.ITypeInvoker")]
    public interface IType : IJavaObject
    {
    }

    [Register("java/lang/reflect/Field", DoNotGenerateAcw = true)]
    public sealed class Field : Object
    {
        internal Field(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
