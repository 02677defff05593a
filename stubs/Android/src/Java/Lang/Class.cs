// Stands in for Java.Lang.Class of Mono.Android: the peer of a Java class object (a type in TorleVik.Droid's Gson binding).
using System;
using Android.Runtime;

namespace Java.Lang
{
    [Register("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class : Object
    {
        internal Class(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
