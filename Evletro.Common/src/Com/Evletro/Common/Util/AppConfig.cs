/*
 * Holds the app-wide configuration object reached through the static Instance, which stays null
 * until Init runs and is replaced by each later call. Most of the object is public fields with
 * defaults that a derived app overwrites. Settings is rebuilt by LoadSettings, which empties the
 * list and then runs the overridable InitSettings. The nested SidebarMenuEntry pairs a tag with a
 * page type and builds that page by reflection.
 */
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.Maps;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Common.Util.Config;
using Evletro.Common.Ticketing;

namespace Com.Evletro.Common.Util
{
    /// <summary>
    /// The app's configuration. An app derives from it, fills the fields in its constructor and
    /// registers the instance through Init.
    /// </summary>
    public class AppConfig
    {
        /// <summary>
        /// Null until Init runs; a second Init swaps in the new object and carries nothing over
        /// from the old one.
        /// </summary>
        public static AppConfig Instance { get; private set; }

        public static void Init(AppConfig config)
        {
            Instance = config;
        }

        /// <summary>
        /// Builds the settings groups anew; the start calls it once the texts are loaded.
        /// </summary>
        public void LoadSettings()
        {
            // Clearing first makes LoadSettings repeatable: without it each call would append
            // another copy of every group InitSettings adds.
            Settings.Clear();
            InitSettings();
        }

        /// <summary>
        /// Empty here, so an app that does not override it ends up with an empty Settings list
        /// after LoadSettings.
        /// </summary>
        protected virtual void InitSettings()
        {
        }

        public virtual void OnFirebaseTokenRefresh(string token)
        {
            // With no ProfileManager instance yet the token is dropped rather than stored, and
            // only a later refresh records it.
            ProfileManager.Instance?.AddAppSetting(Keys.InfoCenter.FirebaseToken, token);
        }

        /// <summary>
        /// Keyed by backend name; by default it holds the single entry "Efa1" with EfaConfig's own
        /// defaults.
        /// </summary>
        public Dictionary<string, EfaConfig> EfaConfigs = new Dictionary<string, EfaConfig> { { "Efa1", new EfaConfig() } };

        /// <summary>
        /// An empty array by default, so the side menu has no entries unless the app sets them.
        /// </summary>
        public SidebarMenuEntry[] SidebarMenu_Entries = new SidebarMenuEntry[0];
        public List<string> OpeningPageValidLastUsedTags = new List<string>();
        /// <summary>
        /// Defaults to the TRIPS tag of SidebarMenuEntry.
        /// </summary>
        public string OpeningScreenFirstAppStart = SidebarMenuEntry.TRIPS;

        public TicketingManager TicketingManager;
        public string Ticket_SingleTicketIdentifier;
        public string[] Ticket_FareExceptionTypes;
        public string[] Ticket_List;
        public string[] Ticketing_Backends;
        public bool TripView_ShowTicketView = true;
        public bool TripView_ShowTicketsUnitName;
        public bool TripView_ShowTicketButton;
        public bool TripView_ShowShoppingCartIcon = true;

        public string Lines_GeoObject_LineReqTypeFromEfa;
        public bool Departures_EnableLineFilter = true;
        public bool Departures_EnablePlatformFilter = true;

        public string InfoCenterPushId;

        public Dictionary<int, EvletroColor> MotColors = new Dictionary<int, EvletroColor>();
        public Dictionary<int, int> MotMerge_General = new Dictionary<int, int>();
        public List<List<int>> CombineMots = new List<List<int>>();
        public List<MotSetting> MotSettings = new List<MotSetting>();
        public bool ForceUsingTypeAsMOT;

        public string Map_Name;
        public List<MapPinUsages> Map_PinUsages = new List<MapPinUsages>();

        public List<SettingsGroup> Settings = new List<SettingsGroup>();
        public List<KeyValuePair<string, string>> OpeningPageList = new List<KeyValuePair<string, string>>();
        public bool Settings_ShowConfirmationDialoagAfterLanguageChange;
        public bool Settings_DefaultUseRealtime = true;
        public bool Settings_DefaultUseRealDesc;
        public bool Settings_DefaultUseProxFootSearch = true;
        public bool Settings_DefaultUseContactsConsent;
        public string Settings_DefaultRouteType = "leasttime";
        public string Settings_DefaultWalkingSpeed = "normal";
        public int Settings_DefaultMaxWalkTime = 20;
        public string SettingsLanguageKey = "Language";

        /// <summary>
        /// Departures and trips each get their own RealtimeDisplayConfig instance, so changing one
        /// leaves the other as it is.
        /// </summary>
        public RealtimeDisplayConfig Departures_RealtimeDisplayConfig = new RealtimeDisplayConfig();
        public RealtimeDisplayConfig Trips_RealtimeDisplayConfig = new RealtimeDisplayConfig();

        public string OdvSuggest_SortedBy;
        public bool OdvSuggest_UseContacts;

        public string RemoteConfig;
        public string AnalyticsTool;
        public int SplashScreenMinShowTime;
        public Dictionary<string, string> MessageOfTheDayUrl = new Dictionary<string, string>();
        public bool MessageOfTheDay_EnableCloseButton;

        /// <summary>
        /// An entry of the side menu: its tag and the page it opens.
        /// </summary>
        public class SidebarMenuEntry
        {
            public const string TRIPS = "Trips";
            public const string DEPARTURES = "Departures";
            public const string TICKETSHOP = "TicketShop";
            public const string LASTUSED = "LastUsed";
            public const string SIDEBAR = "Sidebar";
            public const string INFOCENTER = "InfoCenter";
            public const string DISRUPTIONS = "Disruptions";
            public const string NETWORKPLANS = "Networkplans";
            public const string LINES = "Lines";
            public const string SETTINGS = "Settings";
            public const string INFO = "Info";

            public string Tag { get; }
            public Type PageType { get; }

            public SidebarMenuEntry(string tag, Type pageType)
            {
                Tag = tag;
                PageType = pageType;
            }

            /// <summary>
            /// PageType must have a public parameterless constructor and derive from
            /// Xamarin.Forms.Page, else Activator throws or the cast fails with
            /// InvalidCastException. Each call builds a new page, and a subclass can override how
            /// it is built.
            /// </summary>
            public virtual Xamarin.Forms.Page CreatePage()
            {
                return (Xamarin.Forms.Page)Activator.CreateInstance(PageType);
            }
        }
    }
}
