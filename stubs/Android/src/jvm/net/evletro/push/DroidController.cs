// Stands in for the push library's controller and the push server behind it: the profile and the
// subscriptions (each with a push id) are kept in push.json in the app's files folder, so a
// restarted app finds them again. A call before register, or with an unknown push id, is refused
// with an EvletroError.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using jvm.net.evletro.common.error;
using jvm.net.evletro.push.data;

namespace jvm.net.evletro.push
{
    public sealed class DroidController : Controller
    {
        public sealed class Store
        {
            public Profile profile { get; set; }
            public long lastPushId { get; set; }
            public List<NotificationConnectionOrTrip> connections { get; set; } = new();
            public List<NotificationLine> lines { get; set; } = new();
            public List<NotificationStop> stops { get; set; } = new();
            public List<NotificationConnectionOrTrip> trips { get; set; } = new();
        }

        static readonly object gate = new object();
        readonly string baseurl, channel, file;

        public DroidController(string baseurl, string channel, string filesDir)
        {
            this.baseurl = baseurl;
            this.channel = channel;
            file = Path.Combine(filesDir, "push.json");
        }

        T Use<T>(Func<Store, T> call, bool save = true, bool registered = true)
        {
            lock (gate)
            {
                var store = File.Exists(file) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(file)) : new Store();
                if (registered && store.profile == null)
                    throw new EvletroError(401, "The device is not registered.", "push: not registered");
                var result = call(store);
                if (save)
                    File.WriteAllText(file, JsonSerializer.Serialize(store));
                return result;
            }
        }

        void Change(Action<Store> call) => Use(s => { call(s); return 0; });

        void Subscribe<T>(Func<Store, List<T>> list, IEnumerable<T> items) where T : Subscription => Change(s =>
        {
            foreach (var item in items)
            {
                item.pushId = ++s.lastPushId;
                list(s).Add(item);
            }
        });

        void Unsubscribe<T>(Func<Store, List<T>> list, List<long?> ids) where T : Subscription => Change(s =>
        {
            var unknown = ids.FirstOrDefault(id => !list(s).Any(x => x.pushId == id));
            if (unknown != null)
                throw new EvletroError(404, $"There is no subscription {unknown}.", "push: no subscription %d");
            list(s).RemoveAll(x => ids.Contains(x.pushId));
        });

        public string getBaseurl() => baseurl;
        public string getChannel() => channel;
        public string getLogFilePath() => "";
        public Profile getProfile() => Use(s => s.profile, false, false);

        public void register(string token) => Use(s =>
        {
            s.profile = new Profile(s.profile?.id ?? Guid.NewGuid().ToString(), "FCM", token, s.profile?.active ?? true, false);
            return 0;
        }, registered: false);

        public void updateToken(string token) => Change(s => s.profile = s.profile with { reference = token });
        public void setPushActive(bool active) => Change(s => s.profile = s.profile with { active = active });
        public List<NotificationConnectionOrTrip> getSubscribedConnections() => Use(s => s.connections, false);
        public List<NotificationLine> getSubscribedLines() => Use(s => s.lines, false);
        public List<NotificationStop> getSubscribedStops() => Use(s => s.stops, false);
        public List<NotificationConnectionOrTrip> getSubscribedTrips() => Use(s => s.trips, false);
        public void subscribeConnection(NotificationConnectionOrTrip connection) => Subscribe(s => s.connections, new[] { connection });
        public void subscribeLines(List<NotificationLine> lines) => Subscribe(s => s.lines, lines);
        public void subscribeStops(List<NotificationStop> stops) => Subscribe(s => s.stops, stops);
        public void subscribeTrip(NotificationConnectionOrTrip trip) => Subscribe(s => s.trips, new[] { trip });
        public void unsubscribeConnections(List<long?> ids) => Unsubscribe(s => s.connections, ids);
        public void unsubscribeLines(List<long?> ids) => Unsubscribe(s => s.lines, ids);
        public void unsubscribeStops(List<long?> ids) => Unsubscribe(s => s.stops, ids);
        public void unsubscribeTrips(List<long?> ids) => Unsubscribe(s => s.trips, ids);
    }
}
