// Stands in for Android.Net.Uri of Mono.Android: the peer of an Android URI (a type in TorleVik.Droid's risk-component binding).
using System;
using Android.Runtime;

namespace Android.Net
{
    [Register("android/net/Uri", DoNotGenerateAcw = true)]
    public abstract class Uri : Java.Lang.Object
    {
        protected Uri(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
