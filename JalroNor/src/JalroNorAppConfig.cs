/*
 * Builds the app-wide configuration for the JalroNor companion app on top of CompanionAppConfig.
 * The constructor first runs the base constructor. It then overwrites inherited settings for the
 * "Efa1" backend, departures, disruptions, lines, maps, trips and tickets. Its last step is
 * SetCustomizedViews, which swaps library views for TELRILOR subclasses and, through
 * SetCustomInfoCenterViews, creates the push controller. InitSettings builds the groups of the
 * settings page from defaults and from the MotSettings list filled here. OnFirebaseTokenRefresh
 * reads the controller created during construction, so it depends on the constructor having
 * finished.
 */
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Config;
using Com.Evletro.Companion.Util;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Common.Maps;
using Com.Evletro.Common.Maps.Basic;
using Com.Evletro.Common.Profile;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Views.Settings;
using Com.Evletro.Companion.Efa.Views.Settings;
using Com.Evletro.Common.Efa.Views.Disruption;
using Com.Evletro.Companion.Efa.Views.Disruption;

using Com.Evletro.Companion.Views;
using Com.Evletro.Companion.Template.Sidebar;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.ViewModels.Trips;
using Com.Evletro.Companion.Efa.Views.Tickets;

using Com.Evletro.InfoCenter;
using Com.Evletro.Companion.Efa.Views.Departures;
using Evletro.Companion.Controller.Page;
using Evletro.Companion.Template.Page;
using Evletro.Companion.Efa.Views.Settings;
using Com.Evletro.Common.ViewModels.Ticketing;
using Evletro.Companion.Views;
using Com.Evletro.Push;
using Line = Com.Evletro.Common.Efa.Basic.Line;
using System;
using EOS;
using JalroNor.Views;
using JalroNor.ViewModels;
using JalroNor.Util;
using JalroNor.Pages;
using Com.Evletro.Common.Maps.Skia;

namespace JalroNor
{
    public class JalroNorAppConfig : CompanionAppConfig
    {
        /// <summary>
        /// Casts the shared base instance. This only succeeds when the object registered as
        /// AppConfig.Instance really is a JalroNorAppConfig; otherwise the cast throws
        /// InvalidCastException.
        /// </summary>
        static public new JalroNorAppConfig Instance => (JalroNorAppConfig)AppConfig.Instance;

        /// <summary>
        /// Stays null until SetCustomInfoCenterViews assigns it at the end of the constructor;
        /// OnFirebaseTokenRefresh reads it later.
        /// </summary>
        public IController InfoCenterController;

        /// <summary>
        /// base() runs before this body, so EfaConfigs already holds the "Efa1" entry read below.
        /// From there on, lines only overwrite inherited values, except where a later line reads an
        /// earlier value, as the disruption date filters do with DisruptionDateTimeFilterMin/Max.
        /// </summary>
        public JalroNorAppConfig() : base()
        {
            //Configuration of the app takes place here
         
            var efa1 = EfaConfigs["Efa1"];

            // Responses are decoded as ISO-8859-1; URLEncoding further down names the same charset
            // with underscores instead of hyphens.
            efa1.XMLEncoding = "ISO-8859-1";

            // Only iOS gets the first endpoint; every other runtime platform falls into the else
            // branch.
            if (Xamarin.Forms.Device.RuntimePlatform == Xamarin.Forms.Device.iOS)
            {
                efa1.BaseUrl = "https://journey-backend.example/efa_ci";
            }
            else
            {
                efa1.BaseUrl = "https://journey-backend.example/efa_ca";
            }

            efa1.URLEncoding = "ISO_8859_1";

            // Each *_AdditionalParameters value holds key=value pairs joined by & in query-string
            // form, one string per request type.
            efa1.AddInfo_AdditionalParameters = "filterProviderCode=telrilor&macromobileAddInfo=true";
            efa1.TripRequest_AdditionalParameters = "macromobile=true&macromobileTRIP=true";
            efa1.DepartureRequest_AdditionalParameters = "macromobile=true&macromobileDM=true";
            efa1.StopFinderRequest_AdditionalParameters = "macromobile=true&anyResultSorter=apps";
            efa1.LineFinderRequest_AdditionalParameters = "reqType=1&macromobileLineFinder=true";
            efa1.ServingLinesRequest_AdditionalParameters = "macroservinglineInfoCenter=true&macroservinglinefilterOmc=true";
            efa1.ROPRequest_AdditionalParameters = "macromobileROP=true";

            //common configs
            efa1.SurroundingMaps_BaseUrl = "https://journey-backend.example/envmaps/";

            //Stop finder request
            efa1.StopFinderRequest_IncludeMergeSupParameter = false;

            efa1.UseRealtime = true;

            // CONNECTION_TIMEOUT is static on HttpRequest, so this value applies to every request
            // made through that class, not only to Efa1.
            HttpRequest.CONNECTION_TIMEOUT = 45000;

            // One group that holds codes 5 and 6 together; the same pair shows up again in the
            // disruption filter for 5, in MotColors and in MotMerge_General.
            CombineMots = new List<List<int>>()
            {
                new List<int>{5, 6}
            };

            Custom_Disruption_Line_Comparer = new TELRILORDisruptionLineComparer();

            // Two lines count as equal only when MotTypeOrCode, Number, Id and Net all match,
            // checked in that order. Only line1's nulls are replaced by "": if line1.Number is
            // null and line2.Number is "", then "".Equals("") is true. If line2.Number is null
            // instead, then "".Equals(null) is false.
            AreDisrutpionLinesEqual = (Line line1, Line line2) =>
            {
                if (line1.MotTypeOrCode == line2.MotTypeOrCode)
                {
                    if ((line1.Number ?? "").Equals(line2.Number))
                    {
                        if ((line1.Id ?? "").Equals(line2.Id))
                        {
                            if ((line1.Net ?? "").Equals(line2.Net))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            };

            Settings_ShowConfirmationDialoagAfterLanguageChange = true;

            Departures_ShowNotesForMots = new int[]
            {
                0, 1, 10, 16, 2, 4, 5, 6, 12, 13, 14, 15, 16, 3, 8
            };

            // Holds every code from 0 to 16 except 6, with 1 listed ahead of 0.
            Departures_MotFilters = new List<int>
            {
                1, 0, 2, 3, 4, 5, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16
            };

            // Departure times are shown as a time difference, with the delay under the time. The
            // planned-time hint text is off while its icon is on.
            Departures_RealtimeDisplayConfig.UseColoredTimeLabel = false;
            Departures_RealtimeDisplayConfig.ShowDelayBelowTime = true;
            Departures_RealtimeDisplayConfig.ShowPlannedTimeHint = false;
            Departures_RealtimeDisplayConfig.ShowPlannedTimeHintIcon = true;
            Departures_RealtimeDisplayConfig.TimeDisplayType = TimeDisplayType.TimeDifference;

            DeparturesAndTrips_ShowRefreshInToolbar = true;

            Departures_ShowPlatform = true;

            // Each filter uses one number for its first argument and its key suffix, and its code
            // list holds that same number. The filter for 5 also lists 6, which matches
            // CombineMots.
            DisruptionFilter.Add(new TELRILORDisruptionMotFilter(1, new List<int> { 1 }, Keys.Disruption_MotFilterType + 1, false));

            DisruptionFilter.Add(new TELRILORDisruptionMotFilter(0, new List<int> { 0 }, Keys.Disruption_MotFilterType + 0, false));
            DisruptionFilter.Add(new TELRILORDisruptionMotFilter(2, new List<int> { 2 }, Keys.Disruption_MotFilterType + 2, false));
            DisruptionFilter.Add(new TELRILORDisruptionMotFilter(4, new List<int> { 4 }, Keys.Disruption_MotFilterType + 4, false));
            DisruptionFilter.Add(new TELRILORDisruptionMotFilter(5, new List<int> { 5, 6 }, Keys.Disruption_MotFilterType + 5, false));

            // Built from the first and second entries of the inherited min/max arrays. Only the
            // first of the two gets true as its last argument.
            DisruptionFilter.Add(new DisruptionDateTimeFilter(Keys.Disruption_DateTimeFilter1, DisruptionDateTimeFilterMin[0], DisruptionDateTimeFilterMax[0], true));
            DisruptionFilter.Add(new DisruptionDateTimeFilter(Keys.Disruption_DateTimeFilter2, DisruptionDateTimeFilterMin[1], DisruptionDateTimeFilterMax[1], false));

            DisruptionMotBlackList.Add(10);
            DisruptionMotBlackList.Add(16);
            DisruptionMotBlackList.Add(13);

            ForceUsingTypeAsMOT = true;

            AnalyticsTool = "Firebase";

            Lines_Section_Enabled = true;
            Lines_ShowValidityText = true;

            LinesPage_Show_History_Label = false;

            LinesStopSequencePage_ShowReverseButton = true;

            // Stored as the string "1". TELRILORDepartureDetailHeaderView passes it to
            // LinesStopSequencePage when the line-info row is tapped.
            Lines_GeoObject_LineReqTypeFromEfa = "1";

            Departures_EnableLineFilter = false;

            Departures_LineFilter_UseServingLinesRequest = false;

            Departures_ShowFavouriteButtonInToolbar = true;

            // The same "telrilor" name appears in filterProviderCode of the AddInfo parameters and
            // as the second argument to Factory.Create.
            Disruption_Subnetworks = new List<string>() { "telrilor" };

            Map_Name = "MRCV";

            Map_PinUsages = new List<MapPinUsages>()
            {
                MapPinUsages.Departure,
                MapPinUsages.Trip,
                MapPinUsages.User
            };
                
            // The one map config, for the map named "MRCV" like Map_Name above. The Skia tile
            // backend draws its tiles, and its last argument is null.
            var mapConfig = new EvletroMapConfig(
                "Map",
                "MRCV",
                new Point(1233621.0, 5649057.0),
                17,
                18,
                17,
                17,
                "https://www.transit-network.example/ib/site/karte-osm/mapSettings_MRCV.json",
                new EvletroSkiaMapTileBackend(),
                null);

            // Assigned through the type name, so this sets a static member; the list now holds
            // this single config.
            CommonMapHandler.DefaultMapConfigs = new List<EvletroMapConfig>
            {
                mapConfig,
            };

            // Keyed by MOT code. Codes 5 and 6 share one value, and so do 99 and 100.
            MotColors.Add(0, new EvletroColor(4280983152));
            MotColors.Add(1, new EvletroColor(4285438288));
            MotColors.Add(2, new EvletroColor(4281228963));
            MotColors.Add(4, new EvletroColor(4286975367));
            MotColors.Add(5, new EvletroColor(4290910500));
            MotColors.Add(6, new EvletroColor(4290910500));
            MotColors.Add(16, new EvletroColor(4278190080));
            MotColors.Add(99, new EvletroColor(4294940160)); //SchieneErsatzVerkehr
            MotColors.Add(100, new EvletroColor(4294940160)); //SchieneErsatzVerkehr


            // Adds the pair with key 6 and value 5, the same two codes that CombineMots groups.
            MotMerge_General.Add(6, 5);

            // A new dictionary replaces any inherited one, and only the Keys.De entry is filled.
            MessageOfTheDayUrl = new Dictionary<string, string>();

            MessageOfTheDayUrl.Add(Keys.De, "https://efa.transit-network.example/motd/motd_de.html");

            MessageOfTheDay_EnableCloseButton = true;

            // Only the entry for "16" has a list (holding "15") and false as its third argument;
            // every other entry has null and true. InitSettings turns this list into the switches
            // of the allowed-means-of-transport group through
            // SettingsHelper.GetMotSettingSwitches.
            MotSettings.Add(new MotSetting("16", new List<string> { "15" }, false, false));
            MotSettings.Add(new MotSetting("13", null, true, false));
            MotSettings.Add(new MotSetting("1", null, true, false));
            MotSettings.Add(new MotSetting("2", null, true, false));
            MotSettings.Add(new MotSetting("4", null, true, false));
            MotSettings.Add(new MotSetting("5", null, true, false));
            MotSettings.Add(new MotSetting("6", null, true, false));
            MotSettings.Add(new MotSetting("10", null, true, false));

            OdvSuggest_SortedBy = "SERVER_ORDER";

            OdvSuggest_UseContacts = true;

            // InitSettings passes these same five tags, in the same order, to
            // SettingsHelper.GetOpeningPages, so the two lists match one to one.
            OpeningPageValidLastUsedTags.Add(SidebarMenuEntry.TRIPS);
            OpeningPageValidLastUsedTags.Add(SidebarMenuEntry.DEPARTURES);
            OpeningPageValidLastUsedTags.Add(SidebarMenuEntry.TICKETSHOP);
            OpeningPageValidLastUsedTags.Add(SidebarMenuEntry.LASTUSED);
            OpeningPageValidLastUsedTags.Add(SidebarMenuEntry.SIDEBAR);

            OpeningScreenFirstAppStart = SidebarMenuEntry.TRIPS;

            RemoteConfig = "https://efa.transit-network.example/config/companion_v5_config.xml";

            Settings_DefaultUseContactsConsent = false;
            Settings_DefaultUseProxFootSearch = false;

            // The sidebar entries are held in this array order, nine entries in all.
            SidebarMenu_Entries = new SidebarMenuEntry[]
            {
                new TripsSidebarEntry(),
                new DeparturesSidebarEntry(),
                new TicketingExternalSidebarEntry(),
                new DisruptionsSidebarEntry(),
                new InfoCenterSidebarEntry(),
                new NetworkplansSidebarEntry(),
                new LinesSidebarEntry(),
                new SettingsSidebarEntry(),
                new InfoSidebarEntry()
            };

            SplashScreenMinShowTime = 0;

            Ticketing_Customizer = new TELRILORTicketingCustomizer();

            // Gets this instance while the constructor is still running, so at this point only the
            // fields assigned above it are set.
            TicketingManager = new EOS.EOSTicketingManager(this);

            TripView_ShowShoppingCartIcon = false;
            TripView_ShowTicketsUnitName = true;

            Trips_ShowFavouriteButtonInToolbar = true;

            Trips_EnableFirstLastTripInToolbar = true;

            Trips_EnableJourneyContinuation = true;

            TripEvents_ShiftTripEnabled = true;

            TripView_MaxMotDescriptionLength = 100;

            TripView_ShowMotSeperator = true;

            TripCalculation_DoNotShowTripsBeforeCalcTimeForPastTrips = true;

            TripCalculation_DoNotShowTripsBeforeCalcTimeForFutureTrips = true;

            TripCalculation_NumberOfAllowedViaPoints = 1;

            // ViaDwelltime picker shows the given values in minutes in steps of 5
            //  0, 5, 10, 15, ... 165, 170, 175, 180
            TripCalculation_ViaDwellTimes = new int[37];
            // i runs from 0 to 36 and fills all 37 slots, so the last value is 36 * 5 = 180.
            // Raising the bound without enlarging the array would throw IndexOutOfRangeException.
            for (var i = 0; i <= 36; i++)
            {
                TripCalculation_ViaDwellTimes[i] = i * 5;
            }

            TripOverview_ViewModes = new[] { "LIST", "BAR_VERTICAL" };

            TripEvents_ShowPlatform = true;

            TripOverview_SortITLast = true;

            Trips_RealtimeDisplayConfig.ShowDelayBelowTime = true;
            Trips_RealtimeDisplayConfig.ShowPlannedTimeHint = false;
            Trips_RealtimeDisplayConfig.TimeDisplayType = TimeDisplayType.TimeDifference;

            Departures_ShowHeader = false;

            Departures_ShowRealtimeForPast = true;

            Ticket_FareExceptionTypes = new[] { "FareException" };
            // Entries in angle brackets start a group, as the comments beside them show. The list
            // ends with the zones marker and has no names after it.
            Ticket_List = new[]
            {
                "<Ticket_NormalPrices>",
                "Einzelfahrschein (HandyTicket) Erwachsener",
                "Einzelfahrschein (HandyTicket) Kinder",
                 // There is no ticket type to define a HandyTicket, so the names from the ticketing interface must be used
                "SINGLE_TICKET",
                "STREIFENPREIS",
                "SINGLE_TICKET_Child",
                "STREIFENPREIS_Child",

                "TagesTicket Plus",
                "TagesTicket Solo",

                 // There is no ticket type to define a HandyTicket, so the names from the ticketing interface must be used
                "4er-Ticket (pro Fahrt)",
                "4er-Ticket (pro Fahrt)_Child",
                 // There is no ticket type to define a HandyTicket, so the names from the ticketing interface must be used
                "4er-Ticket (Ticketpreis)",
                "4er-Ticket (Ticketpreis)_Child",
                 // There is no ticket type to define a HandyTicket, so the names from the ticketing interface must be used
                "10er-Streifenkarte (pro Fahrt)",
                "10er-Streifenkarte (pro Fahrt)_Child",
                 // There is no ticket type to define a HandyTicket, so the names from the ticketing interface must be used
                "10er-Streifenkarte (Ticketpreis)",
                "10er-Streifenkarte (Ticketpreis)_Child",

                // Commuter fares
                "<Ticket_CommunterFares>",
                "Solo 31",

                "Schüler Azubis Studierende Kalenderwoche",
                "Schüler Azubis Studierende Kalendermonat",

                "365-Euro-Ticket TELRILOR",

                "7-Tage-MobiCard",
                "31-Tage-MobiCard",
                "9-Uhr-MobiCard",

                "Abo 3",
                "Abo 6",

                "JahresAbo",
                "JahresAbo Plus",
                "Jahres Abo 9 Uhr",

                "Ferienticket Erlangen",
                "Ferienticket",

                "Bamberger Einkaufskarte 31 Tage",
                "Bamberger Einkaufskarte 12 Monate",

                "Bamberger Familienkarte 31 Tage",
                "Bamberger Familienkarte 12 Monate",

                // Zones
                "<Ticket_Zones>"
           };

            Ticketing_Backends = new[]
            {
                "SolleVikLib",
            };

            // Runs after every setting is assigned; InfoCenterController is null until this call
            // returns.
            SetCustomizedViews();
        }

        //-----------------------------------------------------------------------------------

        void SetCustomizedViews()
        {
            // Each TEMPLATE_TYPE assignment swaps the library view for the TELRILOR subclass
            // wherever the library creates that view. The assignments are static, so they apply
            // app-wide.
            DisruptionPageHeaderView.TEMPLATE_TYPE = typeof(TELRILORDisruptionPageHeaderView);
            DepartureDetailHeaderView.TEMPLATE_TYPE = typeof(TELRILORDepartureDetailHeaderView);
            DepartureFilterView.TEMPLATE_TYPE = typeof(TELRILORDepartureFilterView);
            DeparturePageHeaderView.TEMPLATE_TYPE = typeof(TELRILORDeparturePageHeaderView);
            SidebarHeaderView.TEMPLATE_TYPE = typeof(TELRILORSidebarHeaderView);
            TripTicketListPage.TEMPLATE_TYPE = typeof(TELRILORTripTicketListPage);
            SeasonTicketListPage.TEMPLATE_TYPE = typeof(TELRILORSeasonTicketListPage);
            SeasonTicketPageController.TEMPLATE_TYPE = typeof(TELRILORSeasonTicketPageController);
            TripTicketPageController.TEMPLATE_TYPE = typeof(TELRILORTripTicketPageController);
            TripResultOptionView.TEMPLATE_TYPE = typeof(TELRILORTripResultOptionView);
            TripViewModel.TEMPLATE_TYPE = typeof(TELRILORTripViewModel);
            TicketView.TEMPLATE_TYPE = typeof(TELRILORTicketView);
            TicketViewModel.TEMPLATE_TYPE = typeof(TELRILORTicketViewModel);
            LinesStopSequencePageHaderView.TEMPLATE_TYPE = typeof(TELRILORLinesStopSequencePageHeaderView);

            // Does the info-center view swaps and creates the push controller, the last step of
            // construction.
            SetCustomInfoCenterViews();
        }

        //-----------------------------------------------------------------------------------

        protected override void InitSettings()
        {
            // These defaults are set first because the switches below read them when they are
            // built.
            Settings_DefaultUseRealtime = true;
            Settings_DefaultUseRealDesc = true;

            // The realDesc switch is not added to a group directly. It sits inside the UseRealtime
            // SettingsSwitchPlus as that switch's sub-setting.
            var realtimeSubSettings = new List<ISettingsType>
            {
                new SettingsSwitch("realDesc", Keys.Efa, Settings_DefaultUseRealDesc, "2", "0"),
            };

            var requestToggleGroup = new SettingsGroup("SettingsGroup_Realtime",
                "listMode",
                new List<ISettingsType>
                {
                    new SettingsSwitchPlus("UseRealtime", Keys.App, realtimeSubSettings,
                        Settings_DefaultUseRealtime, "1", "0")
                });


            // OpeningPageList must be assigned before openingPagesGroup is built, because that
            // group reads it.
            OpeningPageList = SettingsHelper.GetOpeningPages(
                new List<string> {
                    SidebarMenuEntry.TRIPS,
                    SidebarMenuEntry.DEPARTURES,
                    SidebarMenuEntry.TICKETSHOP,
                    SidebarMenuEntry.LASTUSED,
                    SidebarMenuEntry.SIDEBAR
                });

            var openingPagesGroup = new SettingsGroup("SettingsGroup_AppSettings",
                "listMode",
                new List<ISettingsType>
                {
                    new SettingsPickerOpeningPages(OpeningPageList, SidebarMenuEntry.TRIPS),
                });

            // The only group built with a trailing false argument.
            var eosSection = new SettingsGroup("SettingsGroup_Ticketing",
                "listMode",
                new List<ISettingsType>
                {
                    new VGNEOSLoginView(),
                    new VGNEOSSettingsView(),
                    new VGNEOSSeasonTicketSettingsView()
                }, false);

            var searchOptions = new SettingsGroup("SettingsGroup_SearchOptions",
                "listMode",
                new List<ISettingsType>
                {
                    new SettingsPicker("routeType", Keys.Efa,
                        SettingsHelper.GetDefaultRouteTypes(),
                        Settings_DefaultRouteType)
                });

            var allowedMeansOfTransport = new SettingsGroup("SettingsGroup_FootwalkOptions",
                "listMode",
                new List<ISettingsType>
                {
                    new SettingsPicker("changeSpeed", Keys.Efa,
                        SettingsHelper.GetDefaultWalkSpeeds(),
                        Settings_DefaultWalkingSpeed),

                    new SettingsPicker("trITMOTvalue100", Keys.Efa,
                        SettingsHelper.GetWalkTimes(), Settings_DefaultMaxWalkTime.ToString()),

                    new SettingsSwitch("useProxFootSearch", Keys.Efa, Settings_DefaultUseProxFootSearch, "1",
                        "0"),
                });

            // Collects the switches that GetMotSettingSwitches makes from the MotSettings entries
            // added in the constructor.
            var tmpListOfSettingsMotSwitches = new List<ISettingsType>();

            foreach (var item in SettingsHelper.GetMotSettingSwitches(MotSettings))
            {
                tmpListOfSettingsMotSwitches.Add(item);
            }



            var motGroup = new SettingsGroup("SettingsGroup_AllowedMeansOfTransport", "listMode", tmpListOfSettingsMotSwitches);

            var misc = new SettingsGroup("SettingsGroup_Miscellaneous",
                "listMode",
                new List<ISettingsType>
                {
                    new SettingsClickableLabelClearHistory(),
                    new SettingsClickableLabelClearMapCache(),
                    new UseContactsSettingsSwitch()
                });

            var language = new SettingsGroup("SettingsGroup_Language",
                "listMode",
                new List<ISettingsType>
                {
                    new SettingsPickerLanguage(SettingsLanguageKey, Keys.App,
                        SettingsHelper.GetLanguages(), "sys"),
                });

            // Groups go into Settings in this order, and Settings holds them in that sequence.
            Settings.Add(requestToggleGroup);
            Settings.Add(openingPagesGroup);
            Settings.Add(eosSection);
            Settings.Add(searchOptions);
            Settings.Add(allowedMeansOfTransport);
            Settings.Add(motGroup);
            Settings.Add(misc);
            Settings.Add(language);
        }

        private void SetCustomInfoCenterViews()
        {
            // Fully qualified because this class has a field named InfoCenterController. Without
            // the namespace, the name would resolve to that field and not to the type.
            Com.Evletro.InfoCenter.InfoCenterController.TEMPLATE_TYPE = typeof(TELRILORInfoCenterController);
            TripResultPage.TEMPLATE_TYPE = typeof(TELRILORTripResultPage);
            DepartureResultPage.TEMPLATE_TYPE = typeof(TELRILORDepartureResultPage);
            MapDetailPage.TEMPLATE_TYPE = typeof(TELRILORMapDetailPage);

            // The controller is built from the push service address and the "telrilor" subnetwork
            // name. OnFirebaseTokenRefresh then uses it to forward new tokens.
            InfoCenterController = Factory.Create("https://push.transit-network.example/PushService", "telrilor");

            // When there is no profile yet, InfoCenterPushId keeps its previous value until a
            // later token refresh finds a profile.
            if (InfoCenterController.Profile != null)
            {
                InfoCenterPushId = InfoCenterController.Profile.ID;
            }
        }

        /// <summary>
        /// async void cannot be awaited by its caller, so every exception has to be caught in here,
        /// and the try/catch does that.
        /// </summary>
        public override async void OnFirebaseTokenRefresh(string token)
        {
            try
            {
                EvletroLogger.d("New Firebase Token received");

                // The token is stored in app settings before the profile check, so it is kept even
                // when no profile exists.
                ProfileManager.Instance.AddAppSetting(Keys.InfoCenter.FirebaseToken, token);

                // Only when a profile ID exists is the token passed to UpdateToken; after that the
                // push ID is read again from the profile.
                if (InfoCenterController.Profile?.ID != null)
                {
                    await InfoCenterController?.UpdateToken(token);
                    InfoCenterPushId = InfoCenterController.Profile.ID;
                }
            }
            catch (Exception e)
            {
                EvletroLogger.e("Exception during token update", e);
            }   
        }
    }
}
