// Stands in for the Java class net.evletro.push.CallbackController of the Kotlin push library: each
// call runs on the Controller and then calls its Kotlin callback exactly once, with the EvletroError
// of a refused call or null (and the result list for the getters).
using System;
using System.Collections.Generic;
using jvm.kotlin.jvm.functions;
using jvm.net.evletro.common.error;
using jvm.net.evletro.push.data;

namespace jvm.net.evletro.push
{
    public sealed class CallbackController
    {
        readonly Controller controller;

        public CallbackController(Controller ctl)
        {
            controller = ctl;
        }

        static void Done(Function1 callback, Action call)
        {
            EvletroError error = null;
            try
            {
                call();
            }
            catch (EvletroError e)
            {
                error = e;
            }
            callback?.invoke(error);
        }

        static void Done<T>(Function2 callback, Func<T> call)
        {
            EvletroError error = null;
            T result = default;
            try
            {
                result = call();
            }
            catch (EvletroError e)
            {
                error = e;
            }
            callback?.invoke(error, result);
        }

        public string getBaseurl() => controller.getBaseurl();
        public string getChannel() => controller.getChannel();
        public string getLogFilePath() => controller.getLogFilePath();
        public Profile getProfile() => controller.getProfile();
        public void register(string token, Function1 callback) => Done(callback, () => controller.register(token));
        public void updateToken(string newToken, Function1 callback) => Done(callback, () => controller.updateToken(newToken));
        public void setPushActive(bool active, Function1 callback) => Done(callback, () => controller.setPushActive(active));
        public void getSubscribedConnections(Function2 callback) => Done(callback, controller.getSubscribedConnections);
        public void getSubscribedLines(Function2 callback) => Done(callback, controller.getSubscribedLines);
        public void getSubscribedStops(Function2 callback) => Done(callback, controller.getSubscribedStops);
        public void getSubscribedTrips(Function2 callback) => Done(callback, controller.getSubscribedTrips);
        public void subscribeConnection(NotificationConnectionOrTrip connection, Function1 callback) => Done(callback, () => controller.subscribeConnection(connection));
        public void subscribeLine(NotificationLine line, Function1 callback) => Done(callback, () => controller.subscribeLines(new List<NotificationLine> { line }));
        public void subscribeLines(List<NotificationLine> lines, Function1 callback) => Done(callback, () => controller.subscribeLines(lines));
        public void subscribeStop(NotificationStop stop, Function1 callback) => Done(callback, () => controller.subscribeStops(new List<NotificationStop> { stop }));
        public void subscribeStops(List<NotificationStop> stops, Function1 callback) => Done(callback, () => controller.subscribeStops(stops));
        public void subscribeTrip(NotificationConnectionOrTrip connection, Function1 callback) => Done(callback, () => controller.subscribeTrip(connection));
        public void unsubscribeConnections(List<long?> ids, Function1 callback) => Done(callback, () => controller.unsubscribeConnections(ids));
        public void unsubscribeLines(List<long?> ids, Function1 callback) => Done(callback, () => controller.unsubscribeLines(ids));
        public void unsubscribeStops(List<long?> ids, Function1 callback) => Done(callback, () => controller.unsubscribeStops(ids));
        public void unsubscribeTrips(List<long?> ids, Function1 callback) => Done(callback, () => controller.unsubscribeTrips(ids));
    }
}
