// Stands in for the Java side of net.evletro.common.logger.Logger of the Kotlin library
// net.evletro.common: the logger a request makes for its log tag.
namespace jvm.net.evletro.common.logger
{
    public sealed record Logger(string tag);
}
