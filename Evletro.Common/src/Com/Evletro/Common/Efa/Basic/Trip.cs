/*
 * Trip, partial trip and departure records from the EFA, serialized with Newtonsoft.Json. The
 * properties marked JsonIgnore are computed from the stored ones and are never written.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Com.Evletro.Common.Efa.Basic
{
    /// <summary>
    /// A trip from the EFA trip request. Stamps are milliseconds since 0001-01-01.
    /// </summary>
    public class Trip
    {
        public Odv Origin { get; set; }
        public Odv Destination { get; set; }
        public List<PartialTrip> PartialTrips { get; set; } = new List<PartialTrip>();
        /// <summary>
        /// Only the count is used here: ContainsVias is true as soon as any index is present.
        /// </summary>
        public List<int> ViaIndices { get; set; } = new List<int>();
        public long PlannedDepartureStamp { get; set; }
        public long PlannedArrivalStamp { get; set; }
        public long RealtimeDepartureStamp { get; set; }
        public List<Ticket> Tickets { get; set; } = new List<Ticket>();
        public List<string> TariffZones { get; set; } = new List<string>();
        public List<string> CombinedTariffZones { get; set; } = new List<string>();
        public Dictionary<string, string> GenericAttributes { get; set; } = new Dictionary<string, string>();
        public List<Note> AllNotes { get; set; } = new List<Note>();

        [JsonIgnore]
        public bool ContainsVias => ViaIndices.Count > 0;

        /// <summary>
        /// Uses the origin of the first public-transport leg, and otherwise the trip origin. For
        /// example, a walk then a bus gives the bus origin, while a walk-only trip gives Origin. A
        /// public leg whose Origin is null also falls back to Origin.
        /// </summary>
        [JsonIgnore]
        public Odv FirstPublicTransportStop => PartialTrips.Find(p => p.IsPublicTransport)?.Origin ?? Origin;

        /// <summary>
        /// Mirrors FirstPublicTransportStop from the end: the destination of the last public leg,
        /// or else Destination.
        /// </summary>
        [JsonIgnore]
        public Odv LastDestinationStop => PartialTrips.FindLast(p => p.IsPublicTransport)?.Destination ?? Destination;
    }

    public class PartialTrip
    {
        public Line Line { get; set; }
        public Odv Origin { get; set; }
        public Odv Destination { get; set; }
        public long PlannedDepartureStamp { get; set; }
        public long PlannedArrivalStamp { get; set; }
        public bool IsPublicTransport { get; set; }
        /// <summary>
        /// The stops passed on this leg, in the order the EFA gave them.
        /// </summary>
        public List<Odv> PassedStops { get; set; } = new List<Odv>();
    }

    public class Departure
    {
        public Line Line { get; set; }
        public Odv Stop { get; set; }
        public string Platform { get; set; }
        /// <summary>
        /// Planned time; the realtime value below is used in addition when the EFA supplied one.
        /// </summary>
        public long PlannedDepartureTime { get; set; }

        /// <summary>
        /// 0 when the EFA gave no realtime for it.
        /// </summary>
        public long RealtimeDepartureTime { get; set; }
        public List<Note> Notes { get; set; } = new List<Note>();
    }

    public class RelationKey
    {
        public string Key { get; set; }
    }
}
