namespace Com.Evletro.Push
{
    /**
    * Structure containing data of a connection or trip message or request.
    */
    /// <summary>
    /// Structure containing data of a connection or trip.
    /// </summary>
    public class ConnectionOrTrip
    {
        /// <summary>
        /// Starting point of connection or trip.
        /// </summary>
        /// <value></value>
        public SimpleOdv Origin { get; }

        /// <summary>
        /// End of journey.
        /// </summary>
        /// <value></value>
        public SimpleOdv Destination { get; }

        /// <summary>
        /// Key of connection or trip. Unique identifier for the planning home, similar to VDV-KA-4 Verbindungsabfrage request.
        /// </summary>
        /// <value></value>
        public string Key { get; }

        /// <summary>
        /// Name of connection or trip.
        /// </summary>
        /// <value></value>
        public string Name { get; }

        /// <summary>
        /// Description of stops of connection or trip.
        /// </summary>
        /// <value></value>
        public Leg[] Legs { get; }

        /// <summary>
        /// Time filter of connection or trip.
        /// </summary>
        /// <value></value>
        public TimeFilter[] Times { get; }

        /// <summary>
        /// Position of contained departure. Primarily useful for the SDK for sorting.
        /// </summary>
        /// <value></value>
        public int? Position { get; }

        /// <summary>
        /// Identifier provided by the Push API for this entry. May not be set directly by the caller.
        /// </summary>
        /// <value></value>
        public long? PushId { get; }

        /// <summary>
        /// only used internally
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="destination"></param>
        /// <param name="key"></param>
        /// <param name="name"></param>
        /// <param name="legs"></param>
        /// <param name="times"></param>
        /// <param name="position"></param>
        /// <param name="pushId"></param>
        public ConnectionOrTrip(SimpleOdv origin, SimpleOdv destination, string key, string name, Leg[] legs, TimeFilter[] times, int? position = null, long? pushId = null)
        {
            // References are stored as given with no copy or null check, so changes the caller
            // later makes to the passed objects show through this instance.
            Origin = origin;
            Destination = destination;
            Key = key;
            Name = name;

            // The legs array is kept by reference; changing its elements after construction
            // changes this connection or trip too.
            Legs = legs;

            // Times may be null or empty; nothing here requires at least one filter.
            Times = times;
            Position = position;
            // PushId defaults to null, which marks an entry the API has not yet assigned an
            // identifier to.
            PushId = pushId;
        }
    }
}
