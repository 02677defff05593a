using System;
using System.Threading.Tasks;

namespace Com.Evletro.Push
{
    /// <summary>
    /// Controller interface to call PUSH API functions.
    /// Unlike the other classes this is an SDK class with an API.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// Get API URL.
        /// </summary>
        /// <value></value>
        String BaseUrl { get; }

        /// <summary>
        /// Get API channel.
        /// </summary>
        /// <value></value>
        String Channel { get; }

        /// <summary>
        /// Return log file path if activated, emtpy if logging was not activated.
        /// </summary>
        /// <value></value>
        String LogFilePath { get; }

        /// <summary>
        /// Get the client profile.
        /// </summary>
        /// <value></value>
        Profile Profile { get; }

        /// <summary>
        /// Register given token.
        /// </summary>
        /// <param name="token">Push token</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task Register(String token);

        /// <summary>
        /// Update token for currently registered device profile to the given value if needed.
        /// </summary>
        /// <param name="token">Push token</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task UpdateToken(String token);

        /// <summary>
        /// Change push state of currently registered device profile to the given value.
        /// </summary>
        /// <param name="isActive">If true send push on change and updates.</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task SetPushActive(Boolean isActive);

        /// <summary>
        /// Get a list of subscribed connections of the currently registered device profile.
        /// </summary>
        /// <returns>Task resolving to array of subscribed connections or null on API error or throwing ErrorException on error.</returns>
        Task<ConnectionOrTrip[]> GetSubscribedConnections();

        /// <summary>
        /// Get a list of subscribed lines of the currently registered device profile.
        /// </summary>
        /// <returns>Task resolving to array of subscribed lines or null on API error or throwing ErrorException on error.</returns>
        Task<Line[]> GetSubscribedLines();

        /// <summary>
        /// Get a list of subscribed stops of the currently registered device profile.
        /// </summary>
        /// <returns>Task resolving to array of subscribed stops or null on API error or throwing ErrorException on error.</returns>
        Task<Stop[]> GetSubscribedStops();

        /// <summary>
        /// Get a list of subscribed trips of the currently registered device profile.
        /// </summary>
        /// <returns>Task resolving to array of subscribed trips or null on API error or throwing ErrorException on error.</returns>
        Task<ConnectionOrTrip[]> GetSubscribedTrips();

        /// <summary>
        /// Subscribe connection.
        /// </summary>
        /// <param name="connection"></param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task SubscribeConnection(ConnectionOrTrip connection);

        /// <summary>
        /// Subscribe single line.
        /// </summary>
        /// <param name="line"></param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task SubscribeLine(Line line);

        /// <summary>
        /// Subscribe multiple lines at once.
        /// </summary>
        /// <param name="lines"></param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task SubscribeLines(Line[] lines);

        /// <summary>
        /// Subscribe single stop.
        /// </summary>
        /// <param name="stop"></param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task SubscribeStop(Stop stop);

        /// <summary>
        /// Subscribe multiple stops at once.
        /// </summary>
        /// <param name="stops"></param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task SubscribeStops(Stop[] stops);

        /// <summary>
        /// Subscribe trip.
        /// </summary>
        /// <param name="connection">Trips are subscribed the same as connections but with a different API endpoint.</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task SubscribeTrip(ConnectionOrTrip connection);


        /// <summary>
        /// Unsubscribe single or multiple connections at once.
        /// </summary>
        /// <param name="ids">Subscription IDs to unsubscribe.</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task UnsubscribeConnections(long[] ids);

        /// <summary>
        /// Unsubscribe single or multiple lines at once.
        /// </summary>
        /// <param name="ids">Subscription IDs to unsubscribe.</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task UnsubscribeLines(long[] ids);

        /// <summary>
        /// Unsubscribe single or multiple stops at once.
        /// </summary>
        /// <param name="ids">Subscription IDs to unsubscribe.</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task UnsubscribeStops(long[] ids);

        /// <summary>
        /// Unsubscribe single or multiple trips at once.
        /// </summary>
        /// <param name="ids">Subscription IDs to unsubscribe.</param>
        /// <returns>Task that completes on success or throws ErrorException on error.</returns>
        Task UnsubscribeTrips(long[] ids);
    }
}
