// Stands in for Java.Util.Date of Mono.Android: the peer of a Java date (a type in TorleVik.Droid's SDK binding).
using System;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/Date", DoNotGenerateAcw = true)]
    public class Date : Java.Lang.Object
    {
        protected Date(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
