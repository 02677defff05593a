using System;
using Newtonsoft.Json;

namespace Com.Evletro.Common.Efa.Basic
{
    /// <summary>
    /// An origin, destination or via point of the EFA: a stop, an address or a point of interest.
    /// </summary>
    public class Odv
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string PlaceName { get; set; }
        public string Area { get; set; }

        /// <summary>
        /// The EFA object type ("stop", "address", "poi", ...); null is taken as a stop.
        /// </summary>
        public string Type { get; set; }

        public AdditionalStopInfo AdditionalStopInfo { get; } = new AdditionalStopInfo();

        [JsonIgnore]
        public string FullName =>
            string.IsNullOrEmpty(PlaceName) || (Name ?? "").StartsWith(PlaceName) ? Name : PlaceName + ", " + Name;

        /// <summary>
        /// EFA parameters for usage "origin", "destination" or "via", with no leading "&amp;": a stop
        /// by its id ("type_origin=stop&amp;name_origin=de:09564:704"), anything else by its id or
        /// name as "any".
        /// </summary>
        public string GetParameterString(string usage)
        {
            string type = Id != null && (Type == null || Type.Contains("stop")) ? "stop" : "any";
            return "type_" + usage + "=" + type + "&name_" + usage + "=" + (Id ?? Uri.EscapeDataString(FullName ?? ""));
        }
    }

    public class AdditionalStopInfo
    {
        public string GlobalId { get; set; }
        public string PointGlobalId { get; set; }
    }

    public class ViaPoint
    {
        public Odv Point { get; set; }
    }
}
