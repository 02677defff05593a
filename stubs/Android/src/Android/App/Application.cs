// Stands in for Android.App.Application of Mono.Android: Application.Context is the peer of the
// app's Java-side context, whose files folder is the app's data folder.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.App
{
    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Android.Content.Context
    {
        static Android.Content.Context context;

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static Android.Content.Context Context => context ??= GetObject<Android.Content.Context>(Jvm.NewRef(new jvm.android.app.Application()), JniHandleOwnership.TransferLocalRef);
    }
}
