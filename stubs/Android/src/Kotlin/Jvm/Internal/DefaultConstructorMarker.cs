// Stands in for kotlin.jvm.internal.DefaultConstructorMarker of the Kotlin stdlib binding.
using System;
using Android.Runtime;

namespace Kotlin.Jvm.Internal
{
    [Register("kotlin/jvm/internal/DefaultConstructorMarker", DoNotGenerateAcw = true)]
    public sealed class DefaultConstructorMarker : Java.Lang.Object
    {
        internal DefaultConstructorMarker(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
