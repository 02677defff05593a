// Stands in for kotlin.coroutines.Continuation of the Kotlin stdlib binding (a parameter type only).
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Coroutines
{
    [Register("kotlin/coroutines/Continuation", "", "")]
    public interface IContinuation : IJavaObject, IJavaPeerable
    {
    }
}
