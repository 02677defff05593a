// Stands in for the Java classes of net.evletro.common.http.request of the Kotlin library
// net.evletro.common: the request base classes. A request builds the HTTPRequest it sends from its
// path (getPath), its method, its content type and its body (generateBody; the Json… classes
// encode the payload as JSON); its logger carries its log tag (getLogTag); toString is the log
// line of that request under the tag. Members a subclass may override are virtual.
using System.Collections.Generic;
using jvm.net.evletro.common.http.client;
using jvm.net.evletro.common.http.data;
using jvm.net.evletro.common.logger;

namespace jvm.net.evletro.common.http.request
{
    /// <summary>
    /// This stub has values() and valueOf(String), as the Java class of a Kotlin enum does, but it
    /// lacks ordinal() and compareTo, which every such class inherits from java.lang.Enum.
    /// </summary>
    public sealed class EvletroHttpRequestResponseParsingType : KotlinEnum<EvletroHttpRequestResponseParsingType>
    {
        public static readonly EvletroHttpRequestResponseParsingType SERIALIZABLE_JSON = new("SERIALIZABLE_JSON"), XML = new("XML");

        EvletroHttpRequestResponseParsingType(string name) : base(name) { }

        public static EvletroHttpRequestResponseParsingType[] values() => new[] { SERIALIZABLE_JSON, XML };

        public static EvletroHttpRequestResponseParsingType valueOf(string name) => Find(values(), name);
    }

    public abstract class EvletroHttpRequest
    {
        Logger logger;

        public EvletroHttpRequest() { }

        public abstract string getLogTag();

        public virtual string getPath() => "";

        public EvletroHttpClient client { get; } = new();

        public Logger getLogger() => logger ??= new Logger(getLogTag());

        public EvletroHttpRequestResponseParsingType parsingType { get; private set; } = EvletroHttpRequestResponseParsingType.SERIALIZABLE_JSON;
        public EvletroHttpContentType httpContentType { get; private set; } = EvletroHttpContentType.JSON;
        public EvletroHttpProtocol httpProtocol { get; private set; } = EvletroHttpProtocol.HTTPS;
        public EvletroHttpResponseDataType httpResponseReturnType { get; private set; } = EvletroHttpResponseDataType.STRING;

        public void setParsingType(EvletroHttpRequestResponseParsingType value) => parsingType = value;
        public void setHttpContentType(EvletroHttpContentType value) => httpContentType = value;
        public void setHttpProtocol(EvletroHttpProtocol value) => httpProtocol = value;
        public void setHttpResponseReturnType(EvletroHttpResponseDataType value) => httpResponseReturnType = value;

        public virtual object parse(EvletroHttpResponse httpResponse) => onResponseParsed(httpResponse?.body);

        public virtual object onResponseParsed(object response) => response;

        internal virtual HTTPMethod method => HTTPMethod.GET;

        internal virtual object body() => null;

        public HTTPRequest httpRequest() => new(getPath(), new() { ["Content-Type"] = httpContentType.mimeType }, method, Body.Bytes(body()), 30);

        public override string ToString() => $"[{getLogger().tag}] {httpRequest().logString()}";
    }

    public abstract class GetHttpRequest : EvletroHttpRequest
    {
        public GetHttpRequest() { }
    }

    public abstract class PayloadHttpRequest : EvletroHttpRequest
    {
        protected PayloadHttpRequest(object payload)
        {
            this.payload = payload;
        }

        public object payload { get; }

        public abstract object generateBody();

        internal override object body() => generateBody();
    }

    public abstract class PostHttpRequest : PayloadHttpRequest
    {
        public PostHttpRequest(object payload) : base(payload) { }

        internal override HTTPMethod method => HTTPMethod.POST;
    }

    public abstract class PatchHttpRequest : PayloadHttpRequest
    {
        public PatchHttpRequest(object payload) : base(payload) { }

        internal override HTTPMethod method => HTTPMethod.PATCH;
    }

    public abstract class DeleteHttpRequest : PayloadHttpRequest
    {
        public DeleteHttpRequest(object payload) : base(payload) { }

        internal override HTTPMethod method => HTTPMethod.DELETE;
    }

    public abstract class JsonPostHttpRequest : PostHttpRequest
    {
        public JsonPostHttpRequest(object payload) : base(payload) { }

        public override object generateBody() => Body.Json(payload);
    }

    public abstract class JsonPatchHttpRequest : PatchHttpRequest
    {
        public JsonPatchHttpRequest(object payload) : base(payload) { }

        public override object generateBody() => Body.Json(payload);
    }

    public abstract class JsonDeleteHttpRequest : DeleteHttpRequest
    {
        public JsonDeleteHttpRequest(object payload) : base(payload) { }

        public override object generateBody() => Body.Json(payload);
    }
}
