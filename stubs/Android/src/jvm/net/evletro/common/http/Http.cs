// Stands in for the Java classes of net.evletro.common.http of the Kotlin library
// net.evletro.common: the HTTP method and status code, and the request and response values (Kotlin
// data classes; a response's time is taken when it is made).
using System.Collections.Generic;
using jvm.net.evletro.common.util;

namespace jvm.net.evletro.common.http
{
    /// <summary>
    /// Unlike the Java class of a Kotlin enum, this stub has no static values() or valueOf(String),
    /// and no ordinal() or compareTo from java.lang.Enum; it offers only the five constants, whose
    /// toString is their name.
    /// </summary>
    public sealed class HTTPMethod : KotlinEnum<HTTPMethod>
    {
        public static readonly HTTPMethod GET = new("GET"), POST = new("POST"), PUT = new("PUT"), PATCH = new("PATCH"), DELETE = new("DELETE");

        HTTPMethod(string name) : base(name) { }
    }

    public sealed record HTTPStatusCode(int code);

    public sealed record HTTPRequest(string url, Dictionary<object, object> headers, HTTPMethod requestMethod, byte[] body, int timeOutSeconds)
    {
        public string component1() => url;
        public Dictionary<object, object> component2() => headers;
        public HTTPMethod component3() => requestMethod;
        public byte[] component4() => body;
        public int component5() => timeOutSeconds;

        public HTTPRequest copy(string url, Dictionary<object, object> headers, HTTPMethod requestMethod, byte[] body, int timeOutSeconds) => new(url, headers, requestMethod, body, timeOutSeconds);

        public string logString() => Body.Log($"{requestMethod} {url} (timeout {timeOutSeconds} s)", headers, body);
    }

    public sealed record HTTPResponse(HTTPStatusCode statusCode, DateTime requestTime, Dictionary<object, object> headers, byte[] body)
    {
        public DateTime responseTime { get; } = DateTime.now();

        public HTTPStatusCode component1() => statusCode;
        public DateTime component2() => requestTime;
        public Dictionary<object, object> component3() => headers;
        public byte[] component4() => body;

        public HTTPResponse copy(HTTPStatusCode statusCode, DateTime requestTime, Dictionary<object, object> headers, byte[] body) => new(statusCode, requestTime, headers, body);

        public string logString() => Body.Log($"{statusCode?.code} after {responseTime.millis - requestTime?.millis} ms", headers, body);
    }
}
