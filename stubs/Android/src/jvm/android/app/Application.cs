// Stands in for the Java class android.app.Application: the app's context on a phone.
namespace jvm.android.app
{
    public class Application : android.content.Context
    {
    }
}
