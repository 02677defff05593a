namespace Com.Evletro.Push
{

    /// <summary>
    /// Structure containing data for stops of a part of a connection or trip.
    /// </summary>
    public class Leg
    {

        /// <summary>
        /// Key of part of a connection or trip. Unique to each connection or trip and identifies this part of the journey.
        /// </summary>
        /// <value></value>
        public string Description { get; }

        /// <summary>
        /// Type of the means of transport. 0 = Frompoint, 1 = Transport, 2 = Transfer, 3 = Walk, 4 = Topoint.
        /// </summary>
        /// <value></value>
        public int MeansOfTransport { get; }

        /// <summary>
        /// Origin of all stops of the part of a connection or trip".
        /// </summary>
        /// <value></value>
        public string Service { get; }

        /// <summary>
        /// Key of the origin of all stops of the part of a connection or trip".
        /// </summary>
        /// <value></value>
        public string ServiceKey { get; }

        /// <summary>
        /// Stops of part of connection or trip.
        /// All stops of the same part of a connection or trip share this combination of MeansOfTransport, Service, and ServiceKey.".
        /// </summary>
        /// <value></value>
        public SimpleOdv[] Stops { get; }

        /// <summary>
        /// The parameter named description fills Description, which the property comment presents
        /// as the leg key.
        /// </summary>
        public Leg(string description, int meansOfTransport, string service, string serviceKey, SimpleOdv[] stops)
        {
            Description = description;
            // MeansOfTransport is not checked against the documented codes 0 to 4, so any integer
            // is stored.
            MeansOfTransport = meansOfTransport;
            Service = service;
            ServiceKey = serviceKey;

            // The stops array is kept by reference, so later changes by the caller show through
            // this leg.
            Stops = stops;
        }
    }
}
