/*
 * Turns one departure into the texts of a departures row. The realtime time is used whenever it is
 * not 0, else the planned one, and both the time and the delay texts build on that choice. Time,
 * delay and note follow the app config on each read, so a config change shows up on the next
 * binding.
 */
using System;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Companion.Util;

namespace Com.Evletro.Companion.ViewModels.Departures
{
    /// <summary>
    /// A departure as one row: time (as Departures_RealtimeDisplayConfig says), delay, line,
    /// direction, platform and the most important note for the mots that show notes.
    /// </summary>
    public class DepartureViewModelSimple : ViewModel
    {
        public DepartureViewModelSimple(Departure departure)
        {
            Departure = departure;
        }

        public Departure Departure { get; }

        public string LineNumber => Departure.Line.Number;

        public string Direction => Departure.Line.DestinationText;

        /// <summary>
        /// A realtime value of 0 means none was delivered.
        /// </summary>
        private bool HasRealtime => Departure.RealtimeDepartureTime != 0;

        private long Stamp => HasRealtime ? Departure.RealtimeDepartureTime : Departure.PlannedDepartureTime;

        public string TimeText
        {
            get
            {
                if (CompanionAppConfig.Instance.Departures_RealtimeDisplayConfig.TimeDisplayType == TimeDisplayType.TimeDifference)
                {
                    // Rounded up, so 90 seconds ahead gives 2 and 10 seconds ago gives 0.
                    int minutes = (int)Math.Ceiling((DateTimeHelper.GetDateTime(Stamp) - DateTimeHelper.Now()).TotalMinutes);
                    // From 60 minutes on, and for any other display type, the clock time is shown
                    // instead.
                    if (minutes < 60)
                        return DateTimeHelper.GetDurationStringFromDurationMin(Math.Max(0, minutes));
                }
                return DateTimeHelper.GetTimeString(Stamp, "HH:mm");
            }
        }

        /// <summary>
        /// The millisecond difference is divided by 60000 and cut toward zero: 150000 later gives
        /// "+2", 90000 earlier gives "-1" (the sign comes from the number), equal times give "+0".
        /// </summary>
        public string DelayText => HasRealtime && CompanionAppConfig.Instance.Departures_RealtimeDisplayConfig.ShowDelayBelowTime
            ? (Departure.RealtimeDepartureTime >= Departure.PlannedDepartureTime ? "+" : "") + (Departure.RealtimeDepartureTime - Departure.PlannedDepartureTime) / 60000 : null;

        public string PlatformText => CompanionAppConfig.Instance.Departures_ShowPlatform && !string.IsNullOrEmpty(Departure.Platform)
            ? I18n.Get("Departures_Platform") + " " + Departure.Platform : null;

        /// <summary>
        /// Only mots listed in Departures_ShowNotesForMots get a note; a departure with no notes
        /// gives null.
        /// </summary>
        public string NoteText => Array.IndexOf(CompanionAppConfig.Instance.Departures_ShowNotesForMots, Departure.Line.MotTypeOrCode) >= 0
            ? Note.GetMostImportantNote(Departure.Notes)?.Header : null;
    }
}
