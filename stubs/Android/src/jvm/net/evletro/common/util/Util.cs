// Stands in for the Java classes of net.evletro.common.util of the Kotlin library
// net.evletro.common: the library's point in time (milliseconds since 1970, UTC) and the top-level
// background-task functions (a running task per id; the id is a Kotlin ULong, a long in Java).
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace jvm.net.evletro.common.util
{
    public sealed record DateTime(long millis)
    {
        public static DateTime now() => new(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());

        public override string ToString() => DateTimeOffset.FromUnixTimeMilliseconds(millis).ToString("yyyy-MM-dd'T'HH:mm:ss.fff'Z'");
    }

    public static class BackgroundTaskKt
    {
        static long last;
        static readonly ConcurrentDictionary<long, string> running = new();

        public static long requestBackgroundTask(string name)
        {
            var id = Interlocked.Increment(ref last);
            running[id] = name;
            return id;
        }

        public static void endBackgroundTask_VKZWuLQ(long id)
        {
            if (!running.TryRemove(id, out _))
                throw new ArgumentException("No running background task " + (ulong)id);
        }
    }
}
