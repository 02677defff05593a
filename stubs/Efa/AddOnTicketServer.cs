// Stand-in for the add-on ticket API (GET /api/anschlussfahrschein): which add-on tickets extend a
// season ticket (its price level and tariff zones) to a trip (its tariff zones), priced from the
// "fares" of the network data.
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;

namespace Stubs.Efa
{
    public class AddOnTicketServer
    {
        private readonly EfaServer _server;

        public AddOnTicketServer(string dataPath = null)
        {
            _server = new EfaServer(dataPath);
            _server.Handlers.Clear();
            _server.Handlers["anschlussfahrschein"] = q => Answer(_server.Network.Fares, q);
        }

        public int Start(int port = 0) => _server.Start(port);

        public void Stop() => _server.Stop();

        /// <summary>
        /// ErrorCode "1" when the season ticket is not valid as sent (no zones, or a price level that
        /// is no number or lower than its number of zones). Otherwise ResultCode "0" when its zones
        /// hold every zone of the trip, "-1" when they hold none, else "1" with the adult and child
        /// single tickets for the zones outside it, at the price level of their number.
        /// </summary>
        public static JsonNode Answer(FareTable fares, Query q)
        {
            var rideZones = Zones(q["Ride_Zones"]);
            var seasonZones = Zones(q["CommuterTicket_Zones"]);
            if (seasonZones.Count == 0 || !int.TryParse(q["CommuterTicket"], out int level) || level < seasonZones.Count)
                return new JsonObject { ["Success"] = false, ["ErrorCode"] = "1", ["ErrorMessage"] = "season ticket not valid", ["Tickets"] = new JsonArray() };

            var outside = rideZones.Except(seasonZones).ToList();
            string code = outside.Count == 0 ? "0" : outside.Count == rideZones.Count ? "-1" : "1";
            var tickets = code != "1" ? new List<JsonNode>() : fares.Tickets
                .Where(t => t.Key == "Einzelfahrschein (HandyTicket) Erwachsener" || t.Key == "Einzelfahrschein (HandyTicket) Kinder")
                .Select(t => (JsonNode)new JsonObject { ["Id"] = t.Uid, ["FareCategory"] = outside.Count.ToString(), ["Fare"] = t.Fares[System.Math.Min(outside.Count, t.Fares.Count) - 1] })
                .ToList();
            return new JsonObject
            {
                ["Success"] = true, ["ErrorCode"] = "0", ["ErrorMessage"] = "",
                ["ResultCode"] = code, ["ResultMessage"] = code == "1" ? "add-on tickets for zones " + string.Join(",", outside) : "no add-on ticket",
                ["Tickets"] = new JsonArray(tickets.ToArray()),
            };
        }

        private static List<string> Zones(string zones) =>
            (zones ?? "").Split(',', System.StringSplitOptions.RemoveEmptyEntries).Select(z => z.Trim()).ToList();
    }
}
