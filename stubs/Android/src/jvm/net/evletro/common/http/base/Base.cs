// Stands in for the Java classes of net.evletro.common.http.base of the Kotlin library
// net.evletro.common: the two request hierarchies (Request with HTTPMethod, RequestKtor with the Ktor
// method and a body type). A request's toString is the log line of what it sends under its log tag:
// method, end point (getEndPoint), content or body type and body. Members a subclass may override are
// virtual.
using System.Collections.Generic;

namespace jvm.net.evletro.common.http.@base
{
    public sealed class PostBodyType : KotlinEnum<PostBodyType>
    {
        public static readonly PostBodyType Json = new("Json"), Multipart = new("Multipart"), UrlEncodedForm = new("UrlEncodedForm");

        PostBodyType(string name) : base(name) { }

        public static PostBodyType[] values() => new[] { Json, Multipart, UrlEncodedForm };

        public static PostBodyType valueOf(string name) => Find(values(), name);
    }

    public sealed class HTTPMethodKtor : KotlinEnum<HTTPMethodKtor>
    {
        public static readonly HTTPMethodKtor Get = new("Get"), Post = new("Post");

        HTTPMethodKtor(string name) : base(name) { }
    }

    public abstract class Request
    {
        public Request() { }

        public Request(object payload)
        {
            this.payload = payload;
        }

        public object payload { get; }

        public abstract string getEndPoint();

        public abstract string getLogTag();

        public virtual string getHttpHeaderContentType() => "application/json";

        public virtual HTTPMethod getHttpMethod() => HTTPMethod.GET;

        public override string ToString() =>
            $"[{getLogTag()}] " + new HTTPRequest(getEndPoint(), new() { ["Content-Type"] = getHttpHeaderContentType() }, getHttpMethod(), payload == null ? null : Body.Bytes(Body.Json(payload)), 30).logString();
    }

    public abstract class PostRequest : Request
    {
        public PostRequest() { }

        public PostRequest(object payload) : base(payload) { }

        public override string getHttpHeaderContentType() => "application/json; charset=utf-8";

        public override HTTPMethod getHttpMethod() => HTTPMethod.POST;
    }

    public abstract class RequestKtor
    {
        public abstract string getEndPoint();

        public abstract string getLogTag();

        public virtual HTTPMethodKtor getHttpMethod() => HTTPMethodKtor.Get;

        internal virtual string Head => $"[{getLogTag()}] {getHttpMethod()} {getEndPoint()}";

        public override string ToString() => Head;
    }

    public abstract class PostRequestKtor : RequestKtor
    {
        protected PostRequestKtor(object payload)
        {
            this.payload = payload;
        }

        public object payload { get; }

        public virtual PostBodyType bodyType => PostBodyType.Json;

        public override HTTPMethodKtor getHttpMethod() => HTTPMethodKtor.Post;

        public abstract object generateBody();

        public override string ToString() => Body.Log($"{Head} ({bodyType})", null, Body.Bytes(generateBody()));
    }

    public abstract class MultipartPostRequestKtor : PostRequestKtor
    {
        public MultipartPostRequestKtor() : base(null) { }

        public MultipartPostRequestKtor(object payload) : base(payload) { }

        public override PostBodyType bodyType => PostBodyType.Multipart;
    }
}
