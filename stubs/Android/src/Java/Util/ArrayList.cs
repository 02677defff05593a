// Stands in for Java.Util.ArrayList of Mono.Android: the peer of a Java list.
using System;
using Android.Runtime;

namespace Java.Util
{
    [Register("java/util/ArrayList", DoNotGenerateAcw = true)]
    public class ArrayList : Java.Lang.Object, Java.Lang.IIterable
    {
        public ArrayList(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
