/*
 * Adapts the InfoCenter base controller to this app by passing each subscription, registration,
 * push and query call to JalroNorAppConfig.Instance.InfoCenterController. Every override reads
 * that singleton property at call time, so a controller set or replaced later is used without
 * rebuilding this adapter. The target method names differ from the overrides; for example,
 * SubscribeToLine calls SubscribeLine and SubscribeToTrip calls SubscribeTrip. Profile and
 * IsRegistered both read the configured controller's Profile.
 */
using System.Threading.Tasks;

using EvletroInfoCenter = Com.Evletro.InfoCenter;
using EvletroPush = Com.Evletro.Push;
using Com.Evletro.Push;

namespace JalroNor.Util {
    /// <summary>
    /// Forwards every InfoCenter call to the controller held by JalroNorAppConfig.
    /// </summary>
    public class TELRILORInfoCenterController : EvletroInfoCenter.InfoCenterController {
        /// <summary>
        /// Hides the base Profile; this throws when the configured controller is null, unlike the
        /// guarded methods.
        /// </summary>
        public new EvletroPush.Profile Profile {
            get {
                // The profile is read on each access and not cached, so it always reflects the
                // configured controller's current profile.
                return JalroNorAppConfig.Instance.InfoCenterController.Profile;
            }
        }

        /// <summary>
        /// Each method returns a null Task when no controller is configured, so callers must check
        /// for null before awaiting.
        /// </summary>
        public override Task SubscribeToLine(Line line) {
            // The single-item and array forms that follow keep this pattern: check the configured
            // controller, then call its matching method.
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.SubscribeLine(line);
            }

            return null;
        }

        public override Task SubscribeToLines(Line[] lines) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                // The whole array goes to the controller in one call rather than one call per
                // line.
                return JalroNorAppConfig.Instance.InfoCenterController.SubscribeLines(lines);
            }

            return null;
        }

        public override Task SubscribeToStop(Stop stop) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.SubscribeStop(stop);
            }

            return null;
        }

        public override Task SubscribeToStops(Stop[] stops) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.SubscribeStops(stops);
            }

            return null;
        }

        public override Task SubscribeConnection(ConnectionOrTrip connection) {
            // Connections and trips share the ConnectionOrTrip type; this method and
            // SubscribeToTrip differ only in which target method receives it.
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.SubscribeConnection(connection);
            }

            return null;
        }

        public override Task SubscribeToTrip(ConnectionOrTrip trip) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.SubscribeTrip(trip);
            }

            return null;
        }

        public override Task UnsubscribeLines(long[] ids) {
            // Unsubscribing works by long ids, not by the Line, Stop or ConnectionOrTrip objects
            // used to subscribe.
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.UnsubscribeLines(ids);
            }

            return null;
        }

        public override Task UnsubscribeStops(long[] ids) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.UnsubscribeStops(ids);
            }

            return null;
        }

        public override Task UnsubscribeConnections(long[] ids) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.UnsubscribeConnections(ids);
            }

            return null;
        }

        public override Task UnsubscribeTrips(long[] ids) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.UnsubscribeTrips(ids);
            }
            return null;
        }

        public override Task Register(string token) {
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                // The token goes through unchanged, and this wrapper keeps no copy of it, so
                // IsRegistered depends only on the controller's Profile.
                return JalroNorAppConfig.Instance.InfoCenterController.Register(token);
            }
            return null;
        }

        /// <summary>
        /// Registration counts only once the profile carries an ID; a missing controller or profile
        /// gives false.
        /// </summary>
        public override bool IsRegistered() {
            if(JalroNorAppConfig.Instance.InfoCenterController!=null) {
                // Profile?.ID turns a null Profile into a null ID, so one comparison covers both
                // the missing profile and the missing ID.
                return (JalroNorAppConfig.Instance.InfoCenterController.Profile?.ID != null);
            }
            return false;
        }

        public override Task SetPushActive(bool isActive) {
            // True and false are both passed through; with no controller, neither value takes
            // effect and null comes back.
            if (JalroNorAppConfig.Instance.InfoCenterController != null) {
                return JalroNorAppConfig.Instance.InfoCenterController.SetPushActive(isActive);
            }
            return null;
        }

        public override Task<ConnectionOrTrip[]> GetSubscribedTrips() {
            if(JalroNorAppConfig.Instance.InfoCenterController!=null) {
                // When no controller is configured, the Task itself is null rather than a Task
                // holding an empty array, and the other query methods below behave the same way.
                return JalroNorAppConfig.Instance.InfoCenterController.GetSubscribedTrips();
            }
            return null;
        }

        public override Task<Stop[]> GetSubscribedStops() {
            if(JalroNorAppConfig.Instance.InfoCenterController!=null) {
                return JalroNorAppConfig.Instance.InfoCenterController.GetSubscribedStops();
            }
            return null;
        }

        public override Task<Line[]> GetSubscribedLines() {
            if(JalroNorAppConfig.Instance.InfoCenterController!=null) {
                return JalroNorAppConfig.Instance.InfoCenterController.GetSubscribedLines();
            }
            return null;
        }

        public override Task<ConnectionOrTrip[]> GetSubscribedConnections() {
            if(JalroNorAppConfig.Instance.InfoCenterController!=null) {
                // Like the other queries, this one gives the controller's own Task, so its result
                // and any failure come from that controller.
                return JalroNorAppConfig.Instance.InfoCenterController.GetSubscribedConnections();
            }
            return null;
        }
    }
}
