// Stands in for the Java interfaces kotlin.jvm.functions.Function1 and Function2, as Java-side code
// holds a Kotlin callback.
namespace jvm.kotlin.jvm.functions
{
    public interface Function1
    {
        object invoke(object p0);
    }

    public interface Function2
    {
        object invoke(object p0, object p1);
    }
}
