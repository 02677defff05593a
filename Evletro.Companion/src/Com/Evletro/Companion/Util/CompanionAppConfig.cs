/*
 * Holds the settings the companion screens read, as public fields an app can set on its subclass.
 * Instance returns the shared AppConfig only when it is a CompanionAppConfig and null otherwise,
 * so code reading it needs that subclass installed. Defaults leave most switches off: no reverse
 * button, no via points, no note mots.
 */
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Views.Disruption;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Efa.Views.Tickets;
using Com.Evletro.Companion.Efa.Views.Trips;
using Com.Evletro.Companion.ViewModels.Disruption;

namespace Com.Evletro.Companion.Util
{
    /// <summary>
    /// The configuration of the companion screens (sidebar, disruptions, departures, lines,
    /// trips, ticketing); an app derives from it and fills the fields in its constructor.
    /// </summary>
    public class CompanionAppConfig : AppConfig
    {
        /// <summary>
        /// The "as" cast yields null rather than throwing when the installed config is another
        /// AppConfig.
        /// </summary>
        public static new CompanionAppConfig Instance => AppConfig.Instance as CompanionAppConfig;

        public OpenUriHelper OpenUriHelper = new OpenUriHelper();
        public TripViewCustomiser TripViewCustomiser = new TripViewCustomiser();
        public TicketingCustomizer Ticketing_Customizer = new TicketingCustomizer();
        public bool Sidebar_ShowMenuTitle;

        public List<IDisruptionFilter> DisruptionFilter = new List<IDisruptionFilter>();
        /// <summary>
        /// Offsets from now of the two date filters: "today" and "the next days".
        /// </summary>
        public TimeSpan[] DisruptionDateTimeFilterMin = { TimeSpan.Zero, TimeSpan.FromDays(1) };
        /// <summary>
        /// Paired by index with the minimums: filter 0 covers now to now plus one day, filter 1
        /// covers one day to seven days from now.
        /// </summary>
        public TimeSpan[] DisruptionDateTimeFilterMax = { TimeSpan.FromDays(1), TimeSpan.FromDays(7) };
        public List<int> DisruptionMotBlackList = new List<int>();
        public List<string> Disruption_Subnetworks = new List<string>();
        public IComparer<DisruptionLineViewModel> Custom_Disruption_Line_Comparer;
        /// <summary>
        /// Two lines count as the same when their mot type or code, number and net all match;
        /// direction is not compared.
        /// </summary>
        public Func<Line, Line, bool> AreDisrutpionLinesEqual = (line1, line2) => line1.MotTypeOrCode == line2.MotTypeOrCode && line1.Number == line2.Number && line1.Net == line2.Net;

        /// <summary>
        /// Empty by default, so no departure shows a note until mots are listed here.
        /// </summary>
        public int[] Departures_ShowNotesForMots = new int[0];
        public List<int> Departures_MotFilters = new List<int>();
        public bool DeparturesAndTrips_ShowRefreshInToolbar;
        public bool Departures_ShowPlatform;
        public bool Departures_LineFilter_UseServingLinesRequest;
        public bool Departures_ShowFavouriteButtonInToolbar;
        public bool Departures_ShowHeader = true;
        public bool Departures_ShowRealtimeForPast;

        public bool Lines_Section_Enabled;
        public bool Lines_ShowValidityText;
        public bool LinesPage_Show_History_Label = true;
        public bool LinesStopSequencePage_ShowReverseButton;

        public bool Trips_ShowFavouriteButtonInToolbar;
        public bool Trips_EnableFirstLastTripInToolbar;
        public bool Trips_EnableJourneyContinuation;
        public bool TripEvents_ShiftTripEnabled;
        public bool TripEvents_ShowPlatform;
        public int TripView_MaxMotDescriptionLength = 30;
        public bool TripView_ShowMotSeperator;
        public bool TripCalculation_DoNotShowTripsBeforeCalcTimeForPastTrips;
        public bool TripCalculation_DoNotShowTripsBeforeCalcTimeForFutureTrips;
        /// <summary>
        /// With 0, the default, the trip page never adds its via label.
        /// </summary>
        public int TripCalculation_NumberOfAllowedViaPoints;
        public int[] TripCalculation_ViaDwellTimes = new int[0];
        /// <summary>
        /// A single "LIST" entry by default.
        /// </summary>
        public string[] TripOverview_ViewModes = { "LIST" };
        public bool TripOverview_SortITLast;
    }
}
