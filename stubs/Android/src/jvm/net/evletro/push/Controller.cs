// Stands in for the Java interface net.evletro.push.Controller of the Kotlin push library (here with
// plain calls in place of its suspend functions; CallbackController calls them).
using System.Collections.Generic;
using jvm.net.evletro.push.data;

namespace jvm.net.evletro.push
{
    public interface Controller
    {
        string getBaseurl();
        string getChannel();
        string getLogFilePath();
        Profile getProfile();
        void register(string token);
        void updateToken(string token);
        void setPushActive(bool active);
        List<NotificationConnectionOrTrip> getSubscribedConnections();
        List<NotificationLine> getSubscribedLines();
        List<NotificationStop> getSubscribedStops();
        List<NotificationConnectionOrTrip> getSubscribedTrips();
        void subscribeConnection(NotificationConnectionOrTrip connection);
        void subscribeLines(List<NotificationLine> lines);
        void subscribeStops(List<NotificationStop> stops);
        void subscribeTrip(NotificationConnectionOrTrip trip);
        void unsubscribeConnections(List<long?> ids);
        void unsubscribeLines(List<long?> ids);
        void unsubscribeStops(List<long?> ids);
        void unsubscribeTrips(List<long?> ids);
    }
}
