/*
 * Builds a trip query from origin, destination, an optional via and a departure time, and turns
 * each returned trip into a Trip for the listener. GenerateUrl runs inside Request on the caller's
 * thread, and HandleResponse runs from Deliver on the main thread once a body arrived. ParseTrip
 * takes a trip's ends and times from its first and last legs and marks the legs that start at the
 * via. It fills tickets and zones only when the trip has a fare.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Newtonsoft.Json.Linq;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// The trips from origin (through the via) to destination leaving from a time
    /// (XML_TRIP_REQUEST2), each with its legs, fares, tariff zones, attributes and notes.
    /// </summary>
    public class TripRequest : EfaRequest
    {
        private readonly Odv _origin;
        private readonly Odv _destination;
        /// <summary>
        /// May be null; then the URL gets no via parameters and no trip gets ViaIndices.
        /// </summary>
        private readonly Odv _via;
        private readonly DateTime _dateTime;

        /// <summary>
        /// Null until an answer is handled; each handled answer replaces the whole list.
        /// </summary>
        public List<Trip> Trips { get; private set; }

        public TripRequest(Odv origin, Odv destination, Odv via, DateTime dateTime, IHttpListener listener)
        {
            _origin = origin;
            _destination = destination;
            _via = via;
            _dateTime = dateTime;
            HttpListener = listener;
        }

        protected override string GenerateUrl()
        {
            string points = _origin.GetParameterString("origin") + "&" + _destination.GetParameterString("destination");
            if (_via != null) points += "&" + _via.GetParameterString("via");
            // itdTripDateTimeDepArr=dep makes the time a departure time, and HHmm turns 9:05 into
            // 0905; calcNumberOfTrips=4 asks the EFA for four trips.
            return GenerateEfaUrl("XML_TRIP_REQUEST2", points + "&itdDate=" + _dateTime.ToString("yyyyMMdd") + "&itdTime=" + _dateTime.ToString("HHmm") + "&itdTripDateTimeDepArr=dep&calcNumberOfTrips=4");
        }

        protected override void HandleResponse()
        {
            if (!IsActive) return;
            Trips = ((JArray)ReadJson()["trips"]).Select(t => ParseTrip((JObject)t)).ToList();
            HttpListener?.OnResponseReceived(this);
        }

        private Trip ParseTrip(JObject json)
        {
            var trip = new Trip();
            // Legs keep the answer's order; a leg without mode gets no Line and IsPublicTransport
            // false.
            foreach (JObject leg in (JArray)json["legs"])
            {
                var mode = (JObject)leg["mode"];
                trip.PartialTrips.Add(new PartialTrip
                {
                    Line = mode != null ? ParseLine(mode) : null,
                    IsPublicTransport = mode != null,
                    Origin = ParseOdv((JObject)leg["origin"]),
                    Destination = ParseOdv((JObject)leg["destination"]),
                    PlannedDepartureStamp = ParseStamp(leg["origin"]["time"]),
                    PlannedArrivalStamp = ParseStamp(leg["destination"]["time"]),
                    PassedStops = ((JArray)leg["stopSeq"]).Select(s => ParseOdv((JObject)s)).ToList(),
                });
            }
            // Needs at least one leg: with an empty legs array, PartialTrips[0] throws and Deliver
            // routes the answer to HandleError.
            trip.Origin = trip.PartialTrips[0].Origin;
            trip.Destination = trip.PartialTrips[^1].Destination;
            // The realtime departure starts out equal to the planned one.
            trip.PlannedDepartureStamp = trip.RealtimeDepartureStamp = trip.PartialTrips[0].PlannedDepartureStamp;
            trip.PlannedArrivalStamp = trip.PartialTrips[^1].PlannedArrivalStamp;
            // Starts at 1, because the first leg leaves from the origin. A leg whose origin Id
            // equals the via's is recorded, so legs A→V and V→B with via V give ViaIndices [1];
            // several legs may match.
            for (int i = 1; _via != null && i < trip.PartialTrips.Count; i++)
            {
                if (trip.PartialTrips[i].Origin.Id == _via.Id) trip.ViaIndices.Add(i);
            }

            var fare = (JObject)json["fare"];
            if (fare != null)
            {
                trip.Tickets = ((JArray)fare["tickets"]).Select(t => new Ticket
                {
                    Key = (string)t["key"],
                    Uid = (string)t["uid"],
                    Name = (string)t["name"],
                    Category = (string)t["category"],
                    Fare = (float)t["fare"],
                    Units = (string)t["units"],
                    UnitName = (string)t["unitName"],
                    Attributes = t["attrs"]?.ToObject<Dictionary<string, string>>() ?? new Dictionary<string, string>(),
                }).ToList();
                // zones must be present whenever there is a fare. Without combinedZones,
                // CombinedTariffZones shares the same list instance as TariffZones.
                trip.TariffZones = fare["zones"].ToObject<List<string>>();
                trip.CombinedTariffZones = fare["combinedZones"]?.ToObject<List<string>>() ?? trip.TariffZones;
            }
            trip.GenericAttributes = json["attrs"]?.ToObject<Dictionary<string, string>>() ?? trip.GenericAttributes;
            foreach (JObject note in (JArray)json["notes"] ?? new JArray())
            {
                trip.AllNotes.Add(new Note { Type = (string)note["type"], Header = (string)note["header"] });
            }
            return trip;
        }

        /// <summary>
        /// Times come as twelve-digit yyyyMMddHHmm strings. Any other form throws FormatException,
        /// and a missing time passes null, which throws ArgumentNullException.
        /// </summary>
        private static long ParseStamp(JToken time) =>
            DateTimeHelper.GetStamp(DateTime.ParseExact((string)time, "yyyyMMddHHmm", CultureInfo.InvariantCulture));
    }
}
