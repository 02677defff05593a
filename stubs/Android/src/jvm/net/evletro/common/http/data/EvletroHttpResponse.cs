// Stands in for the Java class net.evletro.common.http.data.EvletroHttpResponse of the Kotlin
// library net.evletro.common: what a request's parse receives.
namespace jvm.net.evletro.common.http.data
{
    public sealed record EvletroHttpResponse(int statusCode, string body);
}
