/*
 * Sets up the Xamarin.Forms application: the constructor merges style dictionaries, initializes
 * the profile store and app configuration, runs one-time profile migrations, and then does either
 * full startup with a main page or essentials-only startup. Lifecycle callbacks are rebroadcast
 * through MessagingCenter for other code to handle. Incoming app links are handed to the companion
 * URI helper on every platform except iOS.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Maps;
using Com.Evletro.Common.Maps.Basic;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Profile.File;
using Com.Evletro.Common.Template;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Resources;
using Com.Evletro.Companion.Template;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.Util;
using Com.Evletro.JalroNor.Resources;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace JalroNor
{
    public partial class App : Application, IEvletroBaseApplication
    {
        /// <summary>
        /// Created after ProfileManager and AppConfig are initialized, and then used to run either
        /// full or essentials-only initialization.
        /// </summary>
        private BaseApplicationHelper _baseApplicationHelper;
        /// <summary>
        /// Marker setting that records that the line restriction cleanup has already run.
        /// </summary>
        private const string REMOVE_LINE_RESTRICTION_KEY = "REMOVE_LINE_RESTRICTION_KEY";

        public App() : this(onlyEssentials: false) { }

        /// <summary>
        /// With onlyEssentials true, no MainPage is assigned and only the essentials initialization
        /// runs.
        /// </summary>
        public App(bool onlyEssentials)
        {
            InitializeComponent();
            InitStyleResources();

            // Must come before SetNewDefaultSettings, which reads and writes through
            // ProfileManager.Instance.
            ProfileManager.Init(new FileProfileManager(skipFirstSave: true));
            AppConfig.Init(new JalroNorAppConfig());
            _baseApplicationHelper = new BaseApplicationHelper(this);

            if (!onlyEssentials)
            {
                SetNewDefaultSettings();

                _baseApplicationHelper.InitApplication();
                MainPage = new MainPage();
            }
            else
            {
                SetNewDefaultSettings();
                _baseApplicationHelper.InitEssentials();
            }
        }

        /// <summary>
        /// App-specific styles are added first, so when the companion dictionary has the same key,
        /// the app's entry is kept.
        /// </summary>
        void InitStyleResources()
        {
            /* Load app specific Styles */
            if (Resources == null)
            {
                Resources = new ResourceDictionary();
            }

            ResourceDictionary appStyles = new Com.Evletro.JalroNor.Resources.Styles_XF();
            foreach (string key in appStyles.Keys)
            {
                Resources.Add(key, appStyles[key]);
            }

            /* Load companion common styles if not already loaded */
            ResourceDictionary companionStyles = new Com.Evletro.Companion.Resources.Styles_XF();
            foreach (string key in companionStyles.Keys)
            {
                // Skips companion keys already present, so existing entries are not overwritten.
                if (!Resources.ContainsKey(key))
                {
                    Resources.Add(key, companionStyles[key]);
                }
            }
        }

        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            // On iOS the link is not opened here, but the base handler still runs.
            if (Device.RuntimePlatform != Device.iOS)
            {
                try
                {
                    CompanionAppConfig.Instance.OpenUriHelper.OpenUri(uri, null);
                }
                catch (Exception e)
                { 
                    // A failure to open the link is logged and swallowed, so the base call below
                    // still happens.
                    EvletroLogger.e("Failed to open uri in OnAppLinkRequestReceived: " + uri.ToString() + " " + e);
                }
            }
                base.OnAppLinkRequestReceived(uri);
        }

        /// <summary>
        /// Each block is guarded by a marker app setting, so it runs once per profile. The marker
        /// is written last, so if an earlier step throws, the block runs again on the next start.
        /// </summary>
        private void SetNewDefaultSettings()
        {
            string VERSION_NAV4ToMRCV = "NAV4ToMRCV";
            // For example, on a first launch with no marker, the block clears the stop and trip
            // histories, all three favourite lists, the last trip results and the cached map data,
            // then stores "1". Later launches skip it.
            if (!ProfileManager.Instance.HasAppSetting(VERSION_NAV4ToMRCV))
            {
                ProfileManager.Instance.ClearOdvHistory();
                ProfileManager.Instance.ClearTripHistory();
                List<FavouriteOdv> favouriteOdvs = ProfileManager.Instance.GetFavouriteOdvs();
                foreach (FavouriteOdv favouriteOdv in favouriteOdvs)
                {
                    ProfileManager.Instance.RemoveFavouriteOdv(favouriteOdv);
                }
                List<FavouriteConnection> favouriteConnections = ProfileManager.Instance.GetFavouriteTrips();
                foreach (FavouriteConnection favouriteConnection in favouriteConnections)
                {
                    ProfileManager.Instance.RemoveFavouriteTrips(favouriteConnection);
                }
                List<FavouriteOdv> favouriteOdvsPersonalArea = ProfileManager.Instance.GetFavouriteOdvsPersonalArea();
                foreach (FavouriteOdv favouriteOdv in favouriteOdvsPersonalArea)
                {
                    ProfileManager.Instance.RemoveFavouriteOdvPersonalArea(favouriteOdv);
                }
                ProfileManager.Instance.ClearLastTripResults();
                // Cached drawing data is cleared for every default map configuration, along with
                // the stored profile data.
                CommonMapHandler.DefaultMapConfigs.ForEach(mapConfig => { mapConfig.DrawingBackend.ClearCachedData(); });
                ProfileManager.Instance.AddAppSetting(VERSION_NAV4ToMRCV, "1");
            }
            if (!ProfileManager.Instance.HasAppSetting(REMOVE_LINE_RESTRICTION_KEY))
            {
                // The marker is written even when no lineRestriction setting existed, so this
                // check is not repeated.
                if (ProfileManager.Instance.HasEfaSetting("lineRestriction"))
                {
                    ProfileManager.Instance.RemoveEfaSetting("lineRestriction");
                }
                ProfileManager.Instance.AddAppSetting(REMOVE_LINE_RESTRICTION_KEY, "true");
            }
        }

        protected override void OnStart()
        {
            // Subscribers must use these exact message strings with sender type Application to
            // receive the lifecycle events.
            MessagingCenter.Send<Application>(this, "OnAppStart");
        }

        protected override void OnSleep()
        {
            MessagingCenter.Send<Application>(this, "OnAppSleep");
        }

        protected override void OnResume()
        {
            MessagingCenter.Send<Application>(this, "OnAppResume");
        }

        /// <summary>
        /// This method and the two below it satisfy IEvletroBaseApplication and do nothing.
        /// </summary>
        public void ResetSettings()
        {
            // unused in this app
        }

        public void SetCustomizedControls()
        {
            // unused in this app
        }

        public void OverridePages()
        {
            // unused in this app
        }
    }
}
