using System.Collections.Generic;
using Com.Evletro.Common.Util;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// The rider's consent to use the phone's contacts in the stop search (app setting
    /// UseContactsConsent, "1" or "0").
    /// </summary>
    public class UseContactsSettingsSwitch : SettingsSwitch
    {
        public UseContactsSettingsSwitch()
            : base("UseContactsConsent", Keys.App, AppConfig.Instance.Settings_DefaultUseContactsConsent, "1", "0")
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
            return new UseContactsSettingsSwitch();
        }
    }
}
