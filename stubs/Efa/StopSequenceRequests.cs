// Stand-in for the EFA journey-planner backend: the stop sequence of a line (XML_STOPSEQCOORD_REQUEST), from the network data.
using System.Linq;
using System.Text.Json.Nodes;

namespace Stubs.Efa
{
    public static class StopSequenceRequests
    {
        public static void Register(EfaServer server)
        {
            server.Handlers["XML_STOPSEQCOORD_REQUEST"] = q => StopSequence(server.Network, q);
        }

        /// <summary>
        /// line "net:branch+id:supplement:dir:project" (dir "H" as listed, "R" reversed; empty is "H"):
        /// that course's mode and its stops in order; no stops for an unknown line.
        /// </summary>
        public static JsonNode StopSequence(Network net, Query q)
        {
            var key = (q["line"] ?? "").Split(':');
            string dir = key.Length > 3 && key[3].Trim() != "" ? key[3].Trim() : "H";
            var course = key.Length > 1 ? net.Courses.FirstOrDefault(c => c.Line.Key == key[0] + ":" + key[1] && c.Dir == dir) : null;
            if (course == null)
                return new JsonObject { ["stopSequence"] = new JsonObject { ["stops"] = new JsonArray() }, ["message"] = "unknown line" };
            return new JsonObject
            {
                ["stopSequence"] = new JsonObject
                {
                    ["mode"] = course.ModeJson(),
                    ["stops"] = new JsonArray(course.Stops.Select(s => (JsonNode)s.Stop.ToJson()).ToArray()),
                },
            };
        }
    }
}
