using System.Collections.Generic;
using Com.Evletro.Common.Util;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// The choice of the page the app opens with; the app setting SETTINGS_KEY holds its sidebar
    /// tag.
    /// </summary>
    public class SettingsPickerOpeningPages : SettingsPicker
    {
        public const string SETTINGS_KEY = "OpeningPage";

        public SettingsPickerOpeningPages(List<KeyValuePair<string, string>> pages, string defaultTag)
            : base(SETTINGS_KEY, Keys.App, pages, defaultTag)
        {
        }

        /// <summary>
        /// Changes no search result, so it is no changed setting.
        /// </summary>
        public override string GetChangedSettingAsString(bool ignoreEfaSetting, List<string> appSettingsWhiteList)
        {
            return null;
        }

        public override ISettingsType Copy()
        {
            return new SettingsPickerOpeningPages(_items, DefaultValue);
        }
    }
}
