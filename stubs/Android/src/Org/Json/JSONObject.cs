// Stands in for Org.Json.JSONObject of Mono.Android: the peer of a JSON object (a type in TorleVik.Droid's risk-component binding).
using System;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }
}
