using System.Collections.Generic;
using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// One entry of the settings page. Key and Type (Keys.Efa or Keys.App) name where its value
    /// is stored.
    /// </summary>
    public interface ISettingsType
    {
        string Key { get; }

        string Type { get; }

        string DefaultValue { get; }

        bool IsHidden { get; }

        View GetView();

        void SetToDefaultValue();

        void Open();

        ISettingsType Copy();

        string GetChangedSettingAsString(bool ignoreEfaSetting, List<string> appSettingsWhiteList);

        void SetToUncheckedValue();

        void Hide();

        void UnHide();
    }
}
