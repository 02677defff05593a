// Stands in for the Kotlin object net.evletro.push.ControllerFactory of the push library.
using jvm.android.content;

namespace jvm.net.evletro.push
{
    public sealed class ControllerFactory
    {
        public static readonly ControllerFactory INSTANCE = new ControllerFactory();

        public Controller create(string baseurl, string channel, Context context) => new DroidController(baseurl, channel, context.getFilesDir());
    }
}
