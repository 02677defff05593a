using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Basic;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// Reads and stores setting values and gives the choices of the standard pickers as
    /// (stored value, I18n key of its text).
    /// </summary>
    public static class SettingsHelper
    {
        public static string GetValue(string key, string type, string defaultValue)
        {
            if (type == Keys.Efa)
                return ProfileManager.Instance.GetEfaSetting(key, defaultValue);
            return ProfileManager.Instance.GetAppSetting(key, defaultValue)?.ToString();
        }

        public static void SetValue(string key, string type, string value)
        {
            if (type == Keys.Efa)
                ProfileManager.Instance.AddEfaSetting(key, value);
            else
                ProfileManager.Instance.AddAppSetting(key, value);
        }

        /// <summary>
        /// The text of a setting that differs from its default, or null when it does not differ
        /// or is left out: EFA settings when ignoreEfaSetting is set, app settings missing from a
        /// given white list.
        /// </summary>
        internal static string GetChangedSettingAsString(ISettingsType setting, string value, string text, bool ignoreEfaSetting, List<string> appSettingsWhiteList)
        {
            if (setting.IsHidden || value == setting.DefaultValue)
                return null;
            if (setting.Type == Keys.Efa ? ignoreEfaSetting : appSettingsWhiteList != null && !appSettingsWhiteList.Contains(setting.Key))
                return null;
            return text;
        }

        /// <summary>
        /// The EFA settings of the settings page as request parameters ("key=value&amp;..."), each
        /// with its value (its default until changed; its off value under a switch that is off).
        /// </summary>
        public static string GetEfaParameterString()
        {
            var parameters = new Dictionary<string, string>();
            foreach (var item in AppConfig.Instance.Settings.SelectMany(group => group.Items))
                AddEfaParameter(item, parameters, true);
            return string.Join("&", parameters.Select(p => p.Key + "=" + Uri.EscapeDataString(p.Value ?? "")));
        }

        internal static void AddEfaParameter(ISettingsType item, Dictionary<string, string> parameters, bool applies)
        {
            if (item is SettingsSwitch settingsSwitch)
                settingsSwitch.AddEfaParameters(parameters, applies);
            else if (item is SettingsPicker picker && picker.Type == Keys.Efa)
                parameters[picker.Key] = picker.Value;
        }

        public static List<KeyValuePair<string, string>> GetOpeningPages(List<string> tags)
        {
            return Choices("OpeningPage_", tags.ToArray());
        }

        public static List<KeyValuePair<string, string>> GetDefaultRouteTypes()
        {
            return Choices("RouteType_", "leasttime", "leastinterchange", "leastwalking");
        }

        public static List<KeyValuePair<string, string>> GetDefaultWalkSpeeds()
        {
            return Choices("WalkSpeed_", "slow", "normal", "fast");
        }

        public static List<KeyValuePair<string, string>> GetWalkTimes()
        {
            return Choices("WalkTime_", "5", "10", "15", "20", "30");
        }

        public static List<KeyValuePair<string, string>> GetLanguages()
        {
            return Choices("Language_", "sys", "de", "en");
        }

        public static IEnumerable<ISettingsType> GetMotSettingSwitches(List<MotSetting> motSettings)
        {
            return motSettings.Select(setting => (ISettingsType)new MotSettingsSwitch(setting)).ToList();
        }

        private static List<KeyValuePair<string, string>> Choices(string i18nPrefix, params string[] values)
        {
            return values.Select(value => new KeyValuePair<string, string>(value, i18nPrefix + value)).ToList();
        }

        /// <summary>
        /// The EFA switch inclMOT_&lt;mot&gt;; the combined means of transport get the same value.
        /// </summary>
        private class MotSettingsSwitch : SettingsSwitch
        {
            private readonly MotSetting _motSetting;

            public MotSettingsSwitch(MotSetting motSetting)
                : base("inclMOT_" + motSetting.Mot, Keys.Efa, motSetting.DefaultValue, "1", "0")
            {
                _motSetting = motSetting;
                if (motSetting.IsHidden)
                    Hide();
            }

            protected override void Store(string value)
            {
                base.Store(value);
                foreach (var mot in _motSetting.CombinedMots)
                    SetValue("inclMOT_" + mot, Type, value);
            }

            internal override void AddEfaParameters(Dictionary<string, string> parameters, bool applies)
            {
                base.AddEfaParameters(parameters, applies);
                foreach (var mot in _motSetting.CombinedMots)
                    parameters["inclMOT_" + mot] = parameters[Key];
            }

            public override ISettingsType Copy()
            {
                return new MotSettingsSwitch(_motSetting);
            }
        }
    }
}
