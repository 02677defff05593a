// Stand-in for the EFA journey-planner backend: the network data (stops, lines, timetables) it answers from.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Stubs.Efa
{
    public class Stop
    {
        public string Id { get; set; }
        public string Gid { get; set; }
        public string Name { get; set; }
        public string Place { get; set; }
        public string Area { get; set; }
        public double X { get; set; }
        public double Y { get; set; }
        public string FullName => Place + ", " + Name;

        public JsonObject ToJson() => new JsonObject
        {
            ["id"] = Id, ["gid"] = Gid, ["pointGid"] = Gid + ":1", ["name"] = Name, ["place"] = Place,
            ["area"] = Area, ["type"] = "stop", ["coords"] = FormattableString.Invariant($"{X},{Y}"),
        };
    }

    public class StopTime
    {
        public string Id { get; set; }
        public int Min { get; set; }
    }

    public class LineData
    {
        public string Net { get; set; }
        public string Branch { get; set; }
        public string LineId { get; set; }
        public string Project { get; set; }
        public string Number { get; set; }
        public string Name { get; set; }
        public int Mot { get; set; }
        public string First { get; set; }
        public string Last { get; set; }
        public int Every { get; set; }
        public List<StopTime> Stops { get; set; }
        public string Key => Net + ":" + Branch + LineId;
    }

    /// <summary>A line in one direction ("H" as listed, "R" reversed): its stops with minutes from the start.</summary>
    public class Course
    {
        public LineData Line { get; }
        public string Dir { get; }
        public List<(Stop Stop, int Min)> Stops { get; }

        public Course(LineData line, string dir, List<(Stop, int)> stops)
        {
            Line = line;
            Dir = dir;
            Stops = stops;
        }

        /// <summary>Minutes of the day at which runs leave the first stop.</summary>
        public IEnumerable<int> Starts()
        {
            for (int t = Network.Minutes(Line.First); t <= Network.Minutes(Line.Last); t += Line.Every) yield return t;
        }

        public int IndexOf(string stopId, int from = 0) => Stops.FindIndex(from, s => s.Stop.Id == stopId);

        public JsonObject ModeJson() => new JsonObject
        {
            ["name"] = Line.Name, ["number"] = Line.Number, ["type"] = Line.Mot, ["code"] = Line.Mot,
            ["destination"] = Stops[^1].Stop.Name,
            ["desc"] = Stops[0].Stop.Name + " - " + Stops[^1].Stop.Name,
            ["diva"] = new JsonObject
            {
                ["branch"] = Line.Branch, ["line"] = Line.Branch + Line.LineId, ["dir"] = Dir,
                ["project"] = Line.Project, ["network"] = Line.Net,
            },
        };
    }

    public class Timetable
    {
        public string From { get; set; }
        public string To { get; set; }
    }

    public class Network
    {
        public List<Stop> Stops { get; set; }
        public List<LineData> Lines { get; set; }
        /// <summary>The period the timetable is valid in ("yyyy-MM-dd"), given with the line list.</summary>
        public Timetable Timetable { get; set; }
        public FareTable Fares { get; set; }
        /// <summary>Platforms, realtime delays and notes of the departure monitor.</summary>
        public JsonNode DepartureInfo { get; set; }
        /// <summary>The traffic notes of the add-info request.</summary>
        public JsonArray Disruptions { get; set; }
        public List<Course> Courses { get; private set; }

        public static Network Load(string path)
        {
            using Stream stream = path != null ? File.OpenRead(path)
                : typeof(Network).Assembly.GetManifestResourceStream("network.json");
            var net = JsonSerializer.Deserialize<Network>(stream, new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            net.Courses = new List<Course>();
            foreach (var line in net.Lines)
            {
                var stops = line.Stops.Select(s => (net.Stops.First(x => x.Id == s.Id), s.Min)).ToList();
                int total = stops[^1].Min;
                net.Courses.Add(new Course(line, "H", stops));
                net.Courses.Add(new Course(line, "R", stops.AsEnumerable().Reverse().Select(s => (s.Item1, total - s.Min)).ToList()));
            }
            return net;
        }

        /// <summary>
        /// The stops an EFA point parameter pair names: type "coord" ("x:y:WGS84[dd.ddddd]") gives the
        /// stops nearest first; otherwise an id or global id, else every stop whose full name holds
        /// all the typed words, those whose name starts with the text first.
        /// </summary>
        public List<Stop> Find(string type, string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return new List<Stop>();
            name = name.Trim();
            if (type == "coord")
            {
                var c = name.Split(':');
                double x = double.Parse(c[0], System.Globalization.CultureInfo.InvariantCulture);
                double y = double.Parse(c[1], System.Globalization.CultureInfo.InvariantCulture);
                return Stops.OrderBy(s => Math.Pow(s.X - x, 2) + Math.Pow(s.Y - y, 2)).ToList();
            }
            var byId = Stops.Where(s => s.Id == name || s.Gid == name).ToList();
            if (byId.Count > 0) return byId;
            var words = name.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
            return Stops
                .Where(s => words.All(w => s.FullName.Contains(w, StringComparison.OrdinalIgnoreCase)))
                .OrderBy(s => s.FullName.Equals(name, StringComparison.OrdinalIgnoreCase) || s.Name.Equals(name, StringComparison.OrdinalIgnoreCase) ? 0
                    : s.Name.StartsWith(name, StringComparison.OrdinalIgnoreCase) ? 1 : 2)
                .ThenBy(s => s.FullName)
                .ToList();
        }

        /// <summary>"745", "0745" or "07:45" as minutes of the day.</summary>
        public static int Minutes(string hhmm)
        {
            int v = int.Parse(hhmm.Replace(":", ""));
            return v / 100 * 60 + v % 100;
        }

        public static string HHmm(int minutes)
        {
            minutes = (minutes % 1440 + 1440) % 1440;
            return (minutes / 60).ToString("00") + (minutes % 60).ToString("00");
        }

        /// <summary>Whether a time lies in the window of span minutes from start, across midnight too.</summary>
        public static bool InWindow(int time, int start, int span) =>
            ((time - start) % 1440 + 1440) % 1440 <= (span % 1440 + 1440) % 1440;
    }
}
