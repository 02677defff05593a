// Stand-in for the EFA journey-planner backend: the trips (XML_TRIP_REQUEST2), computed from the
// timetable of the network data, with their fares from its "fares".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace Stubs.Efa
{
    /// <summary>The network's fares: tariff zone of each stop area (areas not listed lie outside the tariff), unit name by language, AST surcharge by line key, and the tickets with their fares by zone count.</summary>
    public class FareTable
    {
        public Dictionary<string, string> Zones { get; set; }
        public Dictionary<string, string> UnitName { get; set; }
        public Dictionary<string, float> Surcharges { get; set; }
        public List<FareTicket> Tickets { get; set; }
    }

    public class FareTicket
    {
        public string Key { get; set; }
        public string Uid { get; set; }
        public List<float> Fares { get; set; }
        public Dictionary<string, string> Attrs { get; set; }
    }

    public static class TripRequests
    {
        const int ChangeMinutes = 2;

        record Leg(Course Course, int From, int To, int Dep, int Arr);

        public static void Register(EfaServer server)
        {
            server.Handlers["XML_TRIP_REQUEST2"] = q => Trips(server.Network, q);
        }

        /// <summary>
        /// The trips from origin (through name_via) to destination leaving itdDate/itdTime or within
        /// 3 hours: direct runs and runs with one change (at least 2 minutes), or with a via the run to the
        /// via and the next from it; trips another leaves later and arrives earlier than are
        /// dropped; the first calcNumberOfTrips (4) by departure. Means of transport sent as
        /// inclMOT_n=0 are left out.
        /// </summary>
        public static JsonNode Trips(Network net, Query q)
        {
            var origin = net.Find(q["type_origin"], q["name_origin"]).FirstOrDefault();
            var destination = net.Find(q["type_destination"], q["name_destination"]).FirstOrDefault();
            var via = q["name_via"] != null ? net.Find(q["type_via"], q["name_via"]).FirstOrDefault() : null;
            if (origin == null || destination == null || (q["name_via"] != null && via == null))
                return new JsonObject { ["trips"] = new JsonArray(), ["message"] = "point not found" };
            var date = q["itdDate"] != null ? DateTime.ParseExact(q["itdDate"], "yyyyMMdd", CultureInfo.InvariantCulture) : DateTime.Today;
            int time = q["itdTime"] != null ? Network.Minutes(q["itdTime"]) : (int)DateTime.Now.TimeOfDay.TotalMinutes;
            var courses = net.Courses.Where(c => q["inclMOT_" + c.Line.Mot] != "0").ToList();

            var trips = via == null
                ? Routes(courses, origin.Id, destination.Id, time, true)
                : Routes(courses, origin.Id, via.Id, time, false)
                    .Select(t => t.Concat(new[] { First(courses, via.Id, destination.Id, t[^1].Arr, null) }).ToList())
                    .Where(t => t[^1] != null).ToList();
            trips = trips.Where(t => !trips.Any(u => u[0].Dep >= t[0].Dep && u[^1].Arr <= t[^1].Arr && (u[0].Dep > t[0].Dep || u[^1].Arr < t[^1].Arr || u.Count < t.Count)))
                .GroupBy(t => (t[0].Dep, t[^1].Arr)).Select(g => g.First())
                .OrderBy(t => t[0].Dep).Take(int.Parse(q["calcNumberOfTrips"] ?? "4")).ToList();
            return new JsonObject { ["trips"] = new JsonArray(trips.Select(t => (JsonNode)TripJson(net, q["language"], date, t)).ToArray()) };
        }

        /// <summary>The runs of each course leaving the stop within 3 hours, each to the destination directly or through one change.</summary>
        static List<List<Leg>> Routes(List<Course> courses, string from, string to, int time, bool change)
        {
            var trips = new List<List<Leg>>();
            foreach (var course in courses)
            {
                int i = course.IndexOf(from);
                if (i < 0) continue;
                int j = course.IndexOf(to, i + 1);
                foreach (int start in Starts(course).Where(s => s + course.Stops[i].Min >= time && s + course.Stops[i].Min < time + 180))
                {
                    if (j >= 0)
                        trips.Add(new List<Leg> { LegOf(course, i, j, start) });
                    else if (change)
                        for (int k = i + 1; k < course.Stops.Count; k++)
                        {
                            var first = LegOf(course, i, k, start);
                            var next = First(courses, course.Stops[k].Stop.Id, to, first.Arr + ChangeMinutes, course.Line);
                            if (next != null) trips.Add(new List<Leg> { first, next });
                        }
                }
            }
            return trips;
        }

        /// <summary>The earliest arriving direct run from the stop to the other leaving at or after time, not on the excluded line.</summary>
        static Leg First(List<Course> courses, string from, string to, int time, LineData excluded) =>
            courses.Where(c => c.Line != excluded).Select(c => (Course: c, I: c.IndexOf(from)))
                .Select(x => (x.Course, x.I, J: x.I < 0 ? -1 : x.Course.IndexOf(to, x.I + 1))).Where(x => x.J >= 0)
                .Select(x => Starts(x.Course).Where(s => s + x.Course.Stops[x.I].Min >= time).Select(s => LegOf(x.Course, x.I, x.J, s)).FirstOrDefault())
                .Where(l => l != null).OrderBy(l => l.Arr).FirstOrDefault();

        static IEnumerable<int> Starts(Course course) => course.Starts().Concat(course.Starts().Select(s => s + 1440));

        static Leg LegOf(Course c, int i, int j, int start) => new Leg(c, i, j, start + c.Stops[i].Min, start + c.Stops[j].Min);

        static JsonObject TripJson(Network net, string language, DateTime date, List<Leg> legs)
        {
            JsonObject Point(Stop stop, int min)
            {
                var json = stop.ToJson();
                json["time"] = date.AddMinutes(min).ToString("yyyyMMddHHmm");
                return json;
            }
            var trip = new JsonObject
            {
                ["legs"] = new JsonArray(legs.Select(l => (JsonNode)new JsonObject
                {
                    ["mode"] = l.Course.ModeJson(),
                    ["origin"] = Point(l.Course.Stops[l.From].Stop, l.Dep),
                    ["destination"] = Point(l.Course.Stops[l.To].Stop, l.Arr),
                    ["stopSeq"] = new JsonArray(l.Course.Stops.Skip(l.From).Take(l.To - l.From + 1).Select(s => (JsonNode)s.Stop.ToJson()).ToArray()),
                }).ToArray()),
            };
            var fares = net.Fares;
            var areas = legs.SelectMany(l => l.Course.Stops.Skip(l.From).Take(l.To - l.From + 1)).Select(s => s.Stop.Area).Distinct().ToList();
            if (fares == null || areas.Any(a => !fares.Zones.ContainsKey(a)))
            {
                trip["attrs"] = new JsonObject { ["FARES_ERROR_CODE"] = "FPBPR_NA" };
                return trip;
            }
            var zones = areas.Select(a => fares.Zones[a]).Distinct().ToList();
            string level = zones.Count.ToString(), unitName = fares.UnitName.GetValueOrDefault(language ?? "de", fares.UnitName["de"]);
            var tickets = fares.Tickets.Select(t => (JsonNode)new JsonObject
            {
                ["key"] = t.Key, ["uid"] = t.Uid, ["name"] = t.Key, ["category"] = level,
                ["fare"] = t.Fares[Math.Min(zones.Count, t.Fares.Count) - 1], ["units"] = level, ["unitName"] = unitName,
                ["attrs"] = new JsonObject((t.Attrs ?? new Dictionary<string, string>()).Select(a => KeyValuePair.Create(a.Key, (JsonNode)a.Value))),
            }).ToList();
            foreach (var leg in legs.Where(l => fares.Surcharges.ContainsKey(l.Course.Line.Key)))
                tickets.Add(new JsonObject { ["key"] = "AST-Zuschlag", ["uid"] = "AST", ["name"] = "AST-Zuschlag", ["fare"] = fares.Surcharges[leg.Course.Line.Key] });
            var zoneArray = new JsonArray(zones.Select(z => (JsonNode)z).ToArray());
            trip["fare"] = new JsonObject { ["tickets"] = new JsonArray(tickets.ToArray()), ["zones"] = zoneArray, ["combinedZones"] = zoneArray.DeepClone() };
            return trip;
        }
    }
}
