using System.Collections.Generic;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// The choice of the app language ("sys" is the system language); the texts are loaded in it
    /// at the next start.
    /// </summary>
    public class SettingsPickerLanguage : SettingsPicker
    {
        public SettingsPickerLanguage(string key, string type, List<KeyValuePair<string, string>> items, string defaultValue)
            : base(key, type, items, defaultValue)
        {
        }

        public override ISettingsType Copy()
        {
            return new SettingsPickerLanguage(Key, Type, _items, DefaultValue);
        }
    }
}
