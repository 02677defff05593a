using System.Collections.Generic;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// The choice of the app language ("sys" is the system language). A choice, confirmed first
    /// when Settings_ShowConfirmationDialoagAfterLanguageChange is set, switches the texts at once,
    /// rebuilds the settings groups and sends I18n.LANGUAGE_CHANGED so the shell renews its texts.
    /// </summary>
    public class SettingsPickerLanguage : SettingsPicker
    {
        public SettingsPickerLanguage(string key, string type, List<KeyValuePair<string, string>> items, string defaultValue)
            : base(key, type, items, defaultValue)
        {
        }

        protected override async void Choose(string value)
        {
            var page = NavigationManager.Instance.CurrentPage;
            if (AppConfig.Instance.Settings_ShowConfirmationDialoagAfterLanguageChange && page != null
                && !await page.DisplayAlert(Text, I18n.I18n.Get("Settings_LanguageChange_Question"), I18n.I18n.Get("OK"), I18n.I18n.Get("Cancel")))
            {
                ShowValue();
                return;
            }
            base.Choose(value);
            I18n.I18n.SetLanguage(value);
            AppConfig.Instance.LoadSettings();
            MessagingCenter.Send<object>(this, I18n.I18n.LANGUAGE_CHANGED);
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
            return new SettingsPickerLanguage(Key, Type, _items, DefaultValue);
        }
    }
}
