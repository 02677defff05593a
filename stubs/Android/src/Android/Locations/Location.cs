// Stands in for Android.Locations.Location of Mono.Android: the peer of a location (a type in TorleVik.Droid's SDK binding).
using System;
using Android.Runtime;

namespace Android.Locations
{
    [Register("android/location/Location", DoNotGenerateAcw = true)]
    public class Location : Java.Lang.Object
    {
        protected Location(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
