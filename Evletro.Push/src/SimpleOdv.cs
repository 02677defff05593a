using System;

namespace Com.Evletro.Push
{

    /// <summary>
    /// Structure containing data for means of transport for a connection or trip.
    /// </summary>
    public class SimpleOdv
    {
        /// <summary>
        /// Key of the means of transport. Unique identifier for the planning home, similar to VDV-KA-4 Verbindungsabfrage request.
        /// </summary>
        /// <value></value>
        public string Key { get; }

        /// <summary>
        /// Name of the means of transport.
        /// </summary>
        /// <value></value>
        public string Name { get; }

        /// <summary>
        /// Type of the means of transport. 0 = Stop, 4 = Address, 10 = POI.
        /// </summary>
        /// <value></value>
        public int Type { get; }

        /// <summary>
        /// Create new SimpleOdv instance.
        /// </summary>
        /// <param name="key">Key of the means of transport. Unique identifier for the planning home, similar to VDV-KA-4 Verbindungsabfrage request.</param>
        /// <param name="name">Name of the means of transport.</param>
        /// <param name="type">Type of the means of transport. 0 = Stop, 4 = Address, 10 = POI.</param>
        public SimpleOdv(string key, string name, int type = 0)
        {
            // Type is not checked against the documented codes 0, 4 and 10, so any integer is
            // stored.
            Key = key;
            Name = name;
            // When the caller omits type, the default of 0 makes the point a stop.
            Type = type;
        }
    }
}
