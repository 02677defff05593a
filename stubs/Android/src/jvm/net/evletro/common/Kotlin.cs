// Stands in for what the Java classes of the Kotlin library net.evletro.common share: Kotlin enum
// classes (constants by name, valueOf, values, toString is the name) and the encoding of request
// bodies (kotlinx JSON of a payload, a body as bytes, the text a request or response logs).
using System;
using System.Collections;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace jvm.net.evletro.common
{
    public abstract class KotlinEnum<T> where T : KotlinEnum<T>
    {
        protected KotlinEnum(string name)
        {
            this.name = name;
        }

        public string name { get; }

        public override string ToString() => name;

        protected static T Find(T[] values, string name) =>
            values.FirstOrDefault(v => v.name == name) ?? throw new ArgumentException("No enum constant " + typeof(T).FullName.Substring(4) + "." + name);
    }

    internal static class Body
    {
        public static string Json(object payload) => payload == null ? "null" : JsonSerializer.Serialize(payload, payload.GetType());

        public static byte[] Bytes(object body) => body switch
        {
            null => null,
            byte[] b => b,
            _ => Encoding.UTF8.GetBytes(body.ToString()),
        };

        public static string Log(string head, IDictionary headers, byte[] body) =>
            head + string.Concat((headers?.Keys ?? new object[0]).Cast<object>().Select(k => $"\n{k}: {(headers[k] is IList l ? string.Join(", ", l.Cast<object>()) : headers[k])}"))
            + (body is { Length: > 0 } ? "\n" + Encoding.UTF8.GetString(body) : "");
    }
}
