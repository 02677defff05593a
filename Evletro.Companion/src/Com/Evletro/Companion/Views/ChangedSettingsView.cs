using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>
    /// The settings that differ from their defaults, as one text; a tap raises OnClick.
    /// </summary>
    public class ChangedSettingsView : ContentView
    {
        private readonly Label _label = new Label();
        private bool _ignoreEfaSettings;

        public event EventHandler OnClick;

        public ChangedSettingsView()
        {
            Content = _label;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => OnClick?.Invoke(this, e);
            GestureRecognizers.Add(tap);
            _label.Text = GetChangedSettingsText(true, _ignoreEfaSettings);
        }

        public bool IgnoreEfaSettings
        {
            get { return _ignoreEfaSettings; }
            set
            {
                _ignoreEfaSettings = value;
                Update();
            }
        }

        /// <summary>
        /// Reads the settings again.
        /// </summary>
        public void Update()
        {
            _label.Text = GetChangedSettingsText(true, _ignoreEfaSettings);
        }

        public Color TextColor
        {
            get { return _label.TextColor; }
            set { _label.TextColor = value; }
        }

        /// <summary>
        /// The changed settings joined by ", " (empty when none), after the label
        /// "ChangedSettings_Label" when withLabel is set.
        /// </summary>
        public string GetChangedSettingsText(bool withLabel, bool ignoreEfaSettings)
        {
            List<string> changed = AppConfig.Instance.Settings
                .SelectMany(group => group.Items)
                .Select(item => item.GetChangedSettingAsString(ignoreEfaSettings, null))
                .Where(text => !string.IsNullOrEmpty(text))
                .ToList();
            if (changed.Count == 0)
            {
                return "";
            }
            return (withLabel ? I18n.Get("ChangedSettings_Label") + " " : "") + string.Join(", ", changed);
        }
    }
}
