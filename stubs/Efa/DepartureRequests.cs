// Stand-in for the EFA journey-planner backend: the departure monitor (XML_DM_REQUEST), computed from the
// timetables and the "departureInfo" (platforms, realtime delays, notes) of the network data.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json.Nodes;

namespace Stubs.Efa
{
    public static class DepartureRequests
    {
        public static void Register(EfaServer server)
        {
            server.Handlers["XML_DM_REQUEST"] = q => Departures(server.Network, server.Network.DepartureInfo, q);
        }

        /// <summary>
        /// The runs leaving the stop (type_dm/name_dm) from itdDate/itdTime (now when not sent)
        /// within timeSpan minutes (60), soonest (with realtime) first; none of a mot whose inclMOT_&lt;mot&gt; is 0.
        /// Each with its line, planned time, platform and notes, and with useRealtime=1 a realtime
        /// (planned plus the line's delay) for the lines that have realtime.
        /// </summary>
        public static JsonNode Departures(Network net, JsonNode info, Query q)
        {
            var stop = net.Find(q["type_dm"], q["name_dm"]).FirstOrDefault();
            var list = new List<(int After, string Number, JsonNode Node)>();
            DateTime now = DateTime.Now;
            DateTime day = q["itdDate"] != null ? DateTime.ParseExact(q["itdDate"], "yyyyMMdd", CultureInfo.InvariantCulture) : now.Date;
            int time = q["itdTime"] != null ? Network.Minutes(q["itdTime"]) : now.Hour * 60 + now.Minute;
            int span = q["timeSpan"] != null ? int.Parse(q["timeSpan"]) : 60;
            foreach (var course in net.Courses.Where(c => stop != null && q["inclMOT_" + c.Line.Mot] != "0"))
            {
                int i = course.IndexOf(stop.Id);
                if (i < 0 || i == course.Stops.Count - 1) continue;
                string number = course.Line.Number;
                int? delay = q["useRealtime"] == "1" ? (int?)info?["delays"]?[number] : null;
                foreach (int start in course.Starts())
                {
                    int dep = start + course.Stops[i].Min;
                    if (!Network.InWindow(dep, time, span)) continue;
                    int after = ((dep - time) % 1440 + 1440) % 1440;
                    DateTime planned = day.AddMinutes(time + after);
                    list.Add((after + (delay ?? 0), number, new JsonObject
                    {
                        ["stop"] = stop.ToJson(),
                        ["platform"] = (string)info?["platforms"]?[stop.Id]?[number],
                        ["dateTime"] = Stamp(planned),
                        ["realDateTime"] = delay != null ? Stamp(planned.AddMinutes(delay.Value)) : null,
                        ["mode"] = course.ModeJson(),
                        ["notes"] = new JsonArray((info?["notes"]?.AsArray() ?? new JsonArray()).Where(n => (string)n["line"] == number)
                            .Select(n => (JsonNode)new JsonObject { ["type"] = (string)n["type"], ["priority"] = (string)n["priority"], ["header"] = (string)n["header"] }).ToArray()),
                    }));
                }
            }
            return new JsonObject
            {
                ["dm"] = new JsonObject { ["points"] = new JsonArray(stop == null ? new JsonNode[0] : new JsonNode[] { stop.ToJson() }) },
                ["departureList"] = new JsonArray(list.OrderBy(d => d.After).ThenBy(d => d.Number).Select(d => d.Node).ToArray()),
            };
        }

        private static JsonObject Stamp(DateTime t) => new JsonObject
        {
            ["date"] = t.ToString("yyyyMMdd", CultureInfo.InvariantCulture), ["time"] = t.ToString("HHmm", CultureInfo.InvariantCulture),
        };
    }
}
