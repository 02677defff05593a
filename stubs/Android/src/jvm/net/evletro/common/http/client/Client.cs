// Stands in for the Java classes of net.evletro.common.http.client of the Kotlin library
// net.evletro.common: the client a request sends with and the request settings it reads.
namespace jvm.net.evletro.common.http.client
{
    public sealed class EvletroHttpClient
    {
    }

    public sealed class EvletroHttpContentType : KotlinEnum<EvletroHttpContentType>
    {
        public static readonly EvletroHttpContentType JSON = new("JSON", "application/json"), XML = new("XML", "application/xml"), FORM = new("FORM", "application/x-www-form-urlencoded");

        EvletroHttpContentType(string name, string mimeType) : base(name)
        {
            this.mimeType = mimeType;
        }

        public string mimeType { get; }
    }

    public sealed class EvletroHttpProtocol : KotlinEnum<EvletroHttpProtocol>
    {
        public static readonly EvletroHttpProtocol HTTP = new("HTTP"), HTTPS = new("HTTPS");

        EvletroHttpProtocol(string name) : base(name) { }
    }

    public sealed class EvletroHttpResponseDataType : KotlinEnum<EvletroHttpResponseDataType>
    {
        public static readonly EvletroHttpResponseDataType STRING = new("STRING"), BYTES = new("BYTES");

        EvletroHttpResponseDataType(string name) : base(name) { }
    }
}
