// Stands in for Java.Lang.Annotation.IAnnotation of Mono.Android: the base of TorleVik.Droid's Gson annotations.
using Android.Runtime;

namespace Java.Lang.Annotation
{
    [Register("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
    public interface IAnnotation : IJavaObject
    {
    }
}
