// Stands in for Java.Lang.Annotation.IAnnotation of Mono.Android: the base of 001's Gson annotations.
using Android.Runtime;

namespace Java.Lang.Annotation
{
    [Register("java/lang/annotation/Annotation", "", "Java.Lang.Annotation.IAnnotationInvoker")]
    public interface IAnnotation : IJavaObject
    {
    }
}
