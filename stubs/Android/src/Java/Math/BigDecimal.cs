// Stands in for Java.Math.BigDecimal of Mono.Android: the peer of a Java decimal (a type in TorleVik.Droid's SDK binding).
using System;
using Android.Runtime;

namespace Java.Math
{
    [Register("java/math/BigDecimal", DoNotGenerateAcw = true)]
    public class BigDecimal : Java.Lang.Object
    {
        protected BigDecimal(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
