using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;

namespace Com.Evletro.Companion.Controller.Page
{
    /// <summary>
    /// The lines and platforms the rider chose on the DepartureFilterPage (none chosen: all pass)
    /// and the platforms of the current departures; kept in the GlobalDataManager, so the filter
    /// page and the departure page share it.
    /// </summary>
    public class DepartureLinePlatformFilter
    {
        public const string KEY = "DepartureLinePlatformFilter";

        public static DepartureLinePlatformFilter Current
        {
            get
            {
                if (!(GlobalDataManager.Instance.GetGlobalValue(KEY) is DepartureLinePlatformFilter filter))
                    GlobalDataManager.Instance.SetGlobalValue(KEY, filter = new DepartureLinePlatformFilter());
                return filter;
            }
        }

        public List<string> Platforms { get; set; } = new List<string>();

        public HashSet<string> SelectedLines { get; } = new HashSet<string>();

        public HashSet<string> SelectedPlatforms { get; } = new HashSet<string>();

        public static string GetLineKey(Line line) => line.Net + ":" + line.Branch + line.Id;

        public bool Accepts(Departure departure) =>
            (SelectedLines.Count == 0 || SelectedLines.Contains(GetLineKey(departure.Line)))
            && (SelectedPlatforms.Count == 0 || SelectedPlatforms.Contains(departure.Platform));
    }
}
