// Stands in for the Java data classes of the Kotlin push library net.evletro.push.data (Kotlin data
// classes: the constructor takes the properties in order, getX() reads x).
using System.Collections.Generic;

namespace jvm.net.evletro.push.data
{
    public record Profile(string id, string type, string reference, bool active, bool genericMessages);

    public record SimpleOdv(string key, string name, int type);

    public record TimeFilter(int from, int to, int daysOfWeek, int threshold, long? validUntil);

    public record Leg(string service, string serviceKey, int meansOfTransport, string description, List<SimpleOdv> stops);

    internal interface Subscription
    {
        long? pushId { get; set; }
    }

    public record NotificationLine(string key, string name, List<TimeFilter> times, long? pushId) : Subscription
    {
        public long? pushId { get; set; } = pushId;
    }

    public record NotificationStop(string key, string name, TimeFilter[] times, long? pushId) : Subscription
    {
        public long? pushId { get; set; } = pushId;
    }

    public record NotificationConnectionOrTrip(SimpleOdv origin, SimpleOdv destination, string key, string name, List<Leg> legs, List<TimeFilter> times, long? pushId, int? position) : Subscription
    {
        public long? pushId { get; set; } = pushId;
    }
}
