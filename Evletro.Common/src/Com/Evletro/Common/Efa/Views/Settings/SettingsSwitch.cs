/*
 * Keeps an on/off setting as one of two strings, _onValue or _offValue, read back through
 * SettingsHelper under Key and Type. IsOn compares the stored value with _onValue, so any other
 * stored string counts as off. Toggling the switch sets IsOn, which writes through the virtual
 * Store that subclasses extend, and then updates the switch. AddEfaParameters puts the value into
 * request parameters only for EFA settings, sending the off value when applies is false.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Util;
using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// An on/off setting, stored as onValue or offValue under Key in the storage named by Type.
    /// </summary>
    public class SettingsSwitch : ISettingsType
    {
        /// <summary>
        /// The default as a flag; DefaultValue turns it into _onValue or _offValue.
        /// </summary>
        protected readonly bool _defaultOn;
        protected readonly string _onValue;
        protected readonly string _offValue;
        protected View _view;
        private Switch _switch;
        private bool _isHidden;

        public SettingsSwitch(string key, string type, bool defaultValue, string onValue, string offValue)
        {
            Key = key;
            Type = type;
            _defaultOn = defaultValue;
            _onValue = onValue;
            _offValue = offValue;
        }

        public string Key { get; }

        public string Type { get; }

        /// <summary>
        /// With _defaultOn true, onValue "1" and offValue "0", the default is "1".
        /// </summary>
        public string DefaultValue => _defaultOn ? _onValue : _offValue;

        public bool IsHidden => _isHidden;

        public string Value => SettingsHelper.GetValue(Key, Type, DefaultValue);

        public bool IsOn
        {
            // With onValue "1", a stored "0" or any other string reads as off.
            get { return Value == _onValue; }
            set
            {
                // Stores before touching the switch; setting IsToggled raises Toggled, whose
                // handler then finds e.Value equal to IsOn and stores nothing more.
                Store(value ? _onValue : _offValue);
                if (_switch != null)
                    _switch.IsToggled = value;
            }
        }

        protected virtual void Store(string value)
        {
            SettingsHelper.SetValue(Key, Type, value);
        }

        internal virtual void AddEfaParameters(Dictionary<string, string> parameters, bool applies)
        {
            if (Type == Keys.Efa)
                parameters[Key] = applies ? Value : _offValue;
        }

        protected string Text => I18n.I18n.Get("Settings_" + Key);

        public virtual View GetView()
        {
            var label = new Label { Text = Text, VerticalOptions = LayoutOptions.Center };
            label.SetDynamicResource(VisualElement.StyleProperty, "LabelMediumStyle");
            _switch = new Switch { IsToggled = IsOn, AutomationId = "SettingsPage.Switch." + Key };
            _switch.Toggled += (sender, e) =>
            {
                // Skips the store when the switch only echoes the stored state, as after the IsOn
                // setter moved it.
                if (e.Value != IsOn)
                    IsOn = e.Value;
            };

            var grid = new Grid { Padding = new Thickness(16, 8), IsVisible = !_isHidden };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.Children.Add(label, 0, 0);
            grid.Children.Add(_switch, 1, 0);
            // _view is the grid so Hide and UnHide act on the whole row; subclasses may replace
            // it.
            _view = grid;
            return grid;
        }

        public virtual void SetToDefaultValue()
        {
            IsOn = _defaultOn;
        }

        public void Open()
        {
            // Flips the stored state and the switch, if built.
            IsOn = !IsOn;
        }

        public virtual ISettingsType Copy()
        {
            // The copy has its own view fields, which stay null until its GetView.
            return new SettingsSwitch(Key, Type, _defaultOn, _onValue, _offValue);
        }

        public virtual string GetChangedSettingAsString(bool ignoreEfaSetting, List<string> appSettingsWhiteList)
        {
            return SettingsHelper.GetChangedSettingAsString(this, Value, Text, ignoreEfaSetting, appSettingsWhiteList);
        }

        public void SetToUncheckedValue()
        {
            // Always stores the off value, whatever the default.
            IsOn = false;
        }

        public void Hide()
        {
            _isHidden = true;
            if (_view != null)
                _view.IsVisible = false;
        }

        public void UnHide()
        {
            _isHidden = false;
            if (_view != null)
                _view.IsVisible = true;
        }
    }
}
