// Stands in for AndroidX.DrawerLayout.Widget.DrawerLayout of the AndroidX DrawerLayout binding (a type in TorleVik.Droid's SDK binding).
using System;
using Android.Runtime;

namespace AndroidX.DrawerLayout.Widget
{
    [Register("androidx/drawerlayout/widget/DrawerLayout", DoNotGenerateAcw = true)]
    public class DrawerLayout : Android.Views.ViewGroup
    {
        protected DrawerLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
