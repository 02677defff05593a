// Stands in for AndroidX.AppCompat.App.ActionBarDrawerToggle of the AndroidX AppCompat binding (a type in TorleVik.Droid's SDK binding).
using System;
using Android.Runtime;

namespace AndroidX.AppCompat.App
{
    [Register("androidx/appcompat/app/ActionBarDrawerToggle", DoNotGenerateAcw = true)]
    public class ActionBarDrawerToggle : Java.Lang.Object
    {
        protected ActionBarDrawerToggle(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
