// Stand-in for the EFA journey-planner backend: the answers to its requests, computed from the network data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text.Json.Nodes;

namespace Stubs.Efa
{
    public static class Requests
    {
        public static void Register(EfaServer server)
        {
            var net = server.Network;
            server.Handlers["XML_STOPFINDER_REQUEST"] = q => StopFinder(net, q);
            server.Handlers["XML_LINELIST_REQUEST"] = q => LineList(net, q);
            server.Handlers["XML_JOURNEY_REQUEST"] = q => Journey(net, q);
            server.Handlers["XML_JOURNEYCHECK_REQUEST"] = q => JourneyCheck(net, q);
            DisruptionRequests.Register(server);
            StopSequenceRequests.Register(server);
            TripRequests.Register(server);
            DepartureRequests.Register(server);
        }

        private static JsonArray Array(IEnumerable<JsonNode> nodes) => new JsonArray(nodes.ToArray());

        /// <summary>name_sf (typed text, an id, or coordinates with type_sf=coord): the matching stops, best first.</summary>
        public static JsonNode StopFinder(Network net, Query q)
        {
            var stops = net.Find(q["type_sf"], q["name_sf"]);
            var points = stops.Select((s, i) => { var j = s.ToJson(); j["quality"] = 1000 - i; return (JsonNode)j; });
            return new JsonObject { ["stopFinder"] = new JsonObject { ["input"] = q["name_sf"], ["points"] = Array(points) } };
        }

        /// <summary>The lines in each direction (one per line with mergeDir=true), filtered by lineName (number or name).</summary>
        public static JsonNode LineList(Network net, Query q)
        {
            bool merge = q["mergeDir"] == "true" || q["mergeDir"] == "1";
            string filter = q["lineName"];
            var lines = net.Courses
                .Where(c => !merge || c.Dir == "H")
                .Where(c => string.IsNullOrEmpty(filter) || c.Line.Number.Equals(filter, StringComparison.OrdinalIgnoreCase)
                    || c.Line.Name.Contains(filter, StringComparison.OrdinalIgnoreCase))
                .Select(c => (JsonNode)new JsonObject { ["mode"] = c.ModeJson() });
            var list = new JsonObject { ["lines"] = Array(lines) };
            if (net.Timetable != null) list["validity"] = new JsonObject { ["from"] = net.Timetable.From, ["to"] = net.Timetable.To };
            return new JsonObject { ["lineList"] = list };
        }

        /// <summary>
        /// The lines that run from origin through the vias to destination, each with the stops from
        /// origin to destination and its runs leaving origin from itdTime within intervall minutes
        /// (60 when not sent; every run of the day when no itdTime is sent).
        /// </summary>
        public static JsonNode Journey(Network net, Query q)
        {
            var origin = net.Find(q["type_origin"], q["name_origin"]).FirstOrDefault();
            var destination = net.Find(q["type_destination"], q["name_destination"]).FirstOrDefault();
            var viaTypes = q.All("type_via").ToList();
            var vias = q.All("name_via").Select((n, i) => net.Find(i < viaTypes.Count ? viaTypes[i] : null, n).FirstOrDefault()).ToList();
            if (origin == null || destination == null || vias.Contains(null))
                return new JsonObject { ["journeys"] = new JsonArray(), ["message"] = "point not found" };

            int? time = q["itdTime"] != null ? Network.Minutes(q["itdTime"]) : null;
            int span = q["intervall"] != null ? int.Parse(q["intervall"]) : 60;
            var journeys = new List<(int First, JsonNode Node)>();
            foreach (var course in net.Courses)
            {
                int i = course.IndexOf(origin.Id), k = i;
                foreach (var via in vias) if (k >= 0) k = course.IndexOf(via.Id, k + 1);
                int j = k < 0 ? -1 : course.IndexOf(destination.Id, k + 1);
                if (i < 0 || j < 0) continue;
                var runs = course.Starts()
                    .Select(s => (Dep: s + course.Stops[i].Min, Arr: s + course.Stops[j].Min))
                    .Where(r => time == null || Network.InWindow(r.Dep, time.Value, span))
                    .OrderBy(r => time == null ? r.Dep : ((r.Dep - time.Value) % 1440 + 1440) % 1440)
                    .ToList();
                if (runs.Count == 0) continue;
                journeys.Add((time == null ? runs[0].Dep : ((runs[0].Dep - time.Value) % 1440 + 1440) % 1440, new JsonObject
                {
                    ["mode"] = course.ModeJson(),
                    ["stops"] = Array(course.Stops.Skip(i).Take(j - i + 1).Select(s => (JsonNode)s.Stop.ToJson())),
                    ["runs"] = Runs(runs),
                }));
            }
            return new JsonObject { ["journeys"] = Array(journeys.OrderBy(x => x.First).Select(x => x.Node)) };
        }

        /// <summary>
        /// For each posted job (job{n}JobId) and each of its means of transport (job{n}MO{m}Line
        /// "net:branchId::dir", …Stop{k}Id, …DepTime, …ArrTime): "unknownLine" when no line has that
        /// key and direction, "stopNotServed" when its stops are not on it in that order, "noRun"
        /// when no run leaves the first stop between DepTime and ArrTime, else "ok" with those runs.
        /// A job's state is that of its first leg that is not "ok".
        /// </summary>
        public static JsonNode JourneyCheck(Network net, Query q)
        {
            var jobs = new JsonArray();
            foreach (var n in q.Keys.Select(k => Regex.Match(k, @"^job(\d+)JobId$")).Where(m => m.Success).Select(m => m.Groups[1].Value).Distinct())
            {
                var mos = new JsonArray();
                string jobState = "ok";
                for (int m = 1; q[$"job{n}MO{m}Line"] != null; m++)
                {
                    string p = $"job{n}MO{m}";
                    var key = q[p + "Line"].Split("::");
                    string dir = key.Length > 1 ? key[1] : "";
                    var stops = new List<string>();
                    for (int s = 1; q[p + "Stop" + s + "Id"] != null; s++) stops.Add(q[p + "Stop" + s + "Id"]);

                    var courses = net.Courses.Where(c => c.Line.Key == key[0] && (dir == "" || c.Dir == dir)).ToList();
                    var served = courses.Where(c => Served(c, stops)).ToList();
                    var runs = new List<(int Dep, int Arr)>();
                    int from = Network.Minutes(q[p + "DepTime"] ?? "0"), to = Network.Minutes(q[p + "ArrTime"] ?? "2359");
                    foreach (var c in served)
                    {
                        int i = stops.Count > 0 ? c.IndexOf(stops[0]) : 0;
                        int j = stops.Count > 0 ? c.IndexOf(stops[^1]) : c.Stops.Count - 1;
                        runs.AddRange(c.Starts().Select(s => (s + c.Stops[i].Min, s + c.Stops[j].Min)).Where(r => Network.InWindow(r.Item1, from, to - from)));
                    }
                    string state = courses.Count == 0 ? "unknownLine" : served.Count == 0 ? "stopNotServed" : runs.Count == 0 ? "noRun" : "ok";
                    if (jobState == "ok") jobState = state;
                    mos.Add(new JsonObject
                    {
                        ["mo"] = m, ["line"] = q[p + "Line"], ["date"] = q[p + "Date"], ["state"] = state,
                        ["runs"] = Runs(runs.OrderBy(r => r.Dep)),
                    });
                }
                jobs.Add(new JsonObject { ["jobId"] = q[$"job{n}JobId"], ["state"] = jobState, ["mos"] = mos });
            }
            return new JsonObject { ["journeyCheck"] = new JsonObject { ["jobs"] = jobs } };
        }

        private static JsonArray Runs(IEnumerable<(int Dep, int Arr)> runs) =>
            Array(runs.Select(r => (JsonNode)new JsonObject { ["dep"] = Network.HHmm(r.Dep), ["arr"] = Network.HHmm(r.Arr) }));

        private static bool Served(Course c, List<string> stops)
        {
            int k = -1;
            foreach (var s in stops) if ((k = c.IndexOf(s, k + 1)) < 0) return false;
            return true;
        }
    }
}
