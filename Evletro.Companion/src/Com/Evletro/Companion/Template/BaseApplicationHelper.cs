using System.Linq;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Util;

namespace Com.Evletro.Companion.Template
{
    /// <summary>
    /// The start of an app after its config is registered: InitEssentials for a start without
    /// screens, InitApplication for the full start before the main page is built, which also
    /// loads the current traffic notes into the AddInfoManager.
    /// </summary>
    public class BaseApplicationHelper : IHttpListener
    {
        private const string SYSTEM_LANGUAGE = "sys";

        private readonly IEvletroBaseApplication _app;

        public BaseApplicationHelper(IEvletroBaseApplication app)
        {
            _app = app;
        }

        /// <summary>
        /// Loads the texts from the app's strings file in the language chosen in the settings
        /// ("sys": the system's).
        /// </summary>
        public void InitEssentials()
        {
            string language = ProfileManager.Instance.GetAppSetting(AppConfig.Instance.SettingsLanguageKey, SYSTEM_LANGUAGE) as string;
            var assembly = _app.GetType().Assembly;
            var name = assembly.GetManifestResourceNames().FirstOrDefault(n => n.EndsWith("strings.json"));
            if (name != null)
            {
                using (var strings = assembly.GetManifestResourceStream(name))
                {
                    Common.I18n.I18n.Load(strings, language);
                }
            }
        }

        public void InitApplication()
        {
            InitEssentials();
            AppConfig.Instance.LoadSettings();
            _app.SetCustomizedControls();
            _app.OverridePages();
            new AddInfoRequest(CompanionAppConfig.Instance.Disruption_Subnetworks, this).Start();
        }

        public void OnResponseReceived(HttpRequest request)
        {
            AddInfoManager.Instance.Notes = ((AddInfoRequest)request).Notes;
        }

        public void OnAborted(HttpRequest request)
        {
            EvletroLogger.w("Loading the traffic notes at start failed (HTTP " + request.HttpStatusCode + ")");
        }

        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }
    }
}
