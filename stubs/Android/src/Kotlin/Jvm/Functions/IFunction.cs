// Stands in for the Kotlin stdlib binding (Xamarin.Kotlin.StdLib): the function interfaces that
// Java-side code calls back through (the in-process JVM calls the managed Invoke directly).
using Android.Runtime;
using Java.Interop;

namespace Kotlin.Jvm.Functions
{
    [Register("kotlin/jvm/functions/Function1", "", "")]
    public interface IFunction1 : IJavaObject, IJavaPeerable
    {
        [Register("invoke", "(Ljava/lang/Object;)Ljava/lang/Object;", "")]
        Java.Lang.Object Invoke(Java.Lang.Object p0);
    }

    [Register("kotlin/jvm/functions/Function2", "", "")]
    public interface IFunction2 : IJavaObject, IJavaPeerable
    {
        [Register("invoke", "(Ljava/lang/Object;Ljava/lang/Object;)Ljava/lang/Object;", "")]
        Java.Lang.Object Invoke(Java.Lang.Object p0, Java.Lang.Object p1);
    }
}
