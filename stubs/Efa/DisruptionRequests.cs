// Stand-in for the EFA journey-planner backend: its traffic notes (XML_ADDINFO_REQUEST), computed from the
// "disruptions" of the network data.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Stubs.Efa
{
    public static class DisruptionRequests
    {
        public static void Register(EfaServer server)
        {
            server.Handlers["XML_ADDINFO_REQUEST"] = q => AddInfo(server.Network, server.Network.Disruptions ?? new JsonArray(), q, DateTime.Now);
        }

        /// <summary>
        /// The disruptions of the asked subnetworks (filterSubnetwork, repeatable; all when none is
        /// sent) and provider (filterProviderCode), each valid from fromHours to toHours after now,
        /// with the lines it concerns and its stops.
        /// </summary>
        public static JsonNode AddInfo(Network net, JsonArray data, Query q, DateTime now)
        {
            var subnetworks = q.All("filterSubnetwork").ToList();
            string provider = q["filterProviderCode"];
            var infos = data
                .Where(d => (subnetworks.Count == 0 || subnetworks.Contains((string)d["subnetwork"])) && (provider == null || provider == (string)d["provider"]))
                .Select(d => (JsonNode)new JsonObject
                {
                    ["id"] = (string)d["id"], ["type"] = "disruption", ["priority"] = (string)d["priority"] ?? "normal",
                    ["title"] = (string)d["title"], ["text"] = (string)d["text"],
                    ["validFrom"] = now.AddHours((double)d["fromHours"]).ToString("s"),
                    ["validTo"] = now.AddHours((double)d["toHours"]).ToString("s"),
                    ["lines"] = new JsonArray(d["lines"].AsArray().SelectMany(l => Modes(net, l)).ToArray()),
                    ["stops"] = d["stops"]?.DeepClone() ?? new JsonArray(),
                });
            return new JsonObject { ["addInfo"] = new JsonObject { ["infos"] = new JsonArray(infos.ToArray()) } };
        }

        /// <summary>A line of the network by its key ("net:branchLineId"), once per direction, or a line given in full (without timetable).</summary>
        private static IEnumerable<JsonNode> Modes(Network net, JsonNode line)
        {
            if (line is JsonValue)
                return net.Courses.Where(c => c.Line.Key == (string)line).Select(c => (JsonNode)new JsonObject { ["mode"] = c.ModeJson() });
            var l = line.Deserialize<LineData>(new JsonSerializerOptions { PropertyNameCaseInsensitive = true });
            return new[]
            {
                (JsonNode)new JsonObject { ["mode"] = new JsonObject
                {
                    ["name"] = l.Name, ["number"] = l.Number, ["type"] = l.Mot, ["code"] = l.Mot, ["destination"] = "", ["desc"] = "",
                    ["diva"] = new JsonObject { ["branch"] = l.Branch, ["line"] = l.Branch + l.LineId, ["dir"] = "H", ["project"] = l.Project, ["network"] = l.Net },
                } },
            };
        }
    }
}
