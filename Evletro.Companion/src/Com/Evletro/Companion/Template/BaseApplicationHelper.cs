using System.Globalization;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;

namespace Com.Evletro.Companion.Template
{
    /// <summary>
    /// The start of an app after its config is registered: InitEssentials for a start without
    /// screens, InitApplication for the full start before the main page is built.
    /// </summary>
    public class BaseApplicationHelper
    {
        private const string SYSTEM_LANGUAGE = "sys";

        private readonly IEvletroBaseApplication _app;

        public BaseApplicationHelper(IEvletroBaseApplication app)
        {
            _app = app;
        }

        /// <summary>
        /// Applies the language chosen in the settings; "sys" keeps the one I18n starts with.
        /// </summary>
        public void InitEssentials()
        {
            string language = ProfileManager.Instance.GetAppSetting(AppConfig.Instance.SettingsLanguageKey, SYSTEM_LANGUAGE) as string;
            if (language != SYSTEM_LANGUAGE)
            {
                Common.I18n.I18n.LANGUAGE = language;
                Common.I18n.I18n.CULTURE = new CultureInfo(language);
            }
        }

        public void InitApplication()
        {
            InitEssentials();
            AppConfig.Instance.LoadSettings();
            _app.SetCustomizedControls();
            _app.OverridePages();
        }
    }
}
