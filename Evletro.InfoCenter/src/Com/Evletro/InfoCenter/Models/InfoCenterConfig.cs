/*
 * Holds the info center page settings: which of the four header tabs appear, all of them shown by
 * default.
 */
using Com.Evletro.InfoCenter.PageControllers;
using static Com.Evletro.InfoCenter.PageControllers.InfoCenterPageController;

namespace Com.Evletro.InfoCenter.Models
{
    public class InfoCenterConfig
    {
        public bool ShowLinesTab { get; set; } = true;
        public bool ShowConnectionTab { get; set; } = true;
        public bool ShowTripsTab { get; set; } = true;
        public bool ShowStopsTab { get; set; } = true;

        /// <summary>
        /// Picks the tab selected first; if never set, it holds Lines, the enum's first value.
        /// </summary>
        public InfoCenterListMode DefaultInfoCenterListMode;
    }
}
