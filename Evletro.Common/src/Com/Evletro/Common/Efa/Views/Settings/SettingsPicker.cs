/*
 * Value reads and writes the stored setting through SettingsHelper under Key and Type, falling
 * back to DefaultValue, so the picker itself caches no value. GetView shows the translated texts
 * of _items in their list order, so a picker index is also an index into _items. A pick goes to
 * the overridable Choose, which sets Value; the setter stores the value and calls ShowValue to
 * bring the picker back in line with storage. Hide and UnHide switch the visibility of the last
 * built view.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// A choice among items (stored value, I18n key of its text), stored under Key in the
    /// storage named by Type.
    /// </summary>
    public class SettingsPicker : ISettingsType
    {
        /// <summary>
        /// Pairs of (stored value, I18n key of its text); their order is the order of the picker's
        /// entries.
        /// </summary>
        protected readonly List<KeyValuePair<string, string>> _items;
        private View _view;
        private Picker _picker;
        private bool _isHidden;

        public SettingsPicker(string key, string type, List<KeyValuePair<string, string>> items, string defaultValue)
        {
            Key = key;
            Type = type;
            _items = items;
            DefaultValue = defaultValue;
        }

        public string Key { get; }

        public string Type { get; }

        public string DefaultValue { get; }

        public bool IsHidden => _isHidden;

        public string Value
        {
            get { return SettingsHelper.GetValue(Key, Type, DefaultValue); }
            set
            {
                SettingsHelper.SetValue(Key, Type, value);
                ShowValue();
            }
        }

        protected string Text => I18n.I18n.Get("Settings_" + Key);

        /// <summary>
        /// Gives -1 when the stored value matches no item's key; the picker then shows no
        /// selection.
        /// </summary>
        private int IndexOf(string value) => _items.FindIndex(item => item.Key == value);

        public View GetView()
        {
            var label = new Label { Text = Text, VerticalOptions = LayoutOptions.Center };
            label.SetDynamicResource(VisualElement.StyleProperty, "LabelMediumStyle");
            _picker = new Picker
            {
                Title = Text,
                ItemsSource = _items.Select(item => I18n.I18n.Get(item.Value)).ToList(),
                SelectedIndex = IndexOf(Value),
                AutomationId = "SettingsPage.Picker." + Key
            };
            _picker.SelectedIndexChanged += (sender, e) =>
            {
                // SelectedIndex is -1 when nothing is selected, and skipping a pick equal to the
                // stored Value means that ShowValue re-selecting the stored entry does not run
                // Choose again.
                if (_picker.SelectedIndex >= 0 && _items[_picker.SelectedIndex].Key != Value)
                    Choose(_items[_picker.SelectedIndex].Key);
            };

            var grid = new Grid { Padding = new Thickness(16, 8), IsVisible = !_isHidden };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.Children.Add(label, 0, 0);
            grid.Children.Add(_picker, 1, 0);
            _view = grid;
            return grid;
        }

        /// <summary>
        /// The rider picked the value; stores it.
        /// </summary>
        protected virtual void Choose(string value)
        {
            // Subclasses override this to ask first or do more; base storing happens through the
            // Value setter.
            Value = value;
        }

        /// <summary>
        /// Shows the stored value again, e.g. after a choice was not taken.
        /// </summary>
        protected void ShowValue()
        {
            // Before GetView there is no picker, so only the stored value changes.
            if (_picker != null)
                _picker.SelectedIndex = IndexOf(Value);
        }

        public void SetToDefaultValue()
        {
            Value = DefaultValue;
        }

        public void Open()
        {
            // Does nothing until GetView has built the picker.
            _picker?.Focus();
        }

        public virtual ISettingsType Copy()
        {
            // The copy gets the same _items list instance, not a copy of it.
            return new SettingsPicker(Key, Type, _items, DefaultValue);
        }

        public virtual string GetChangedSettingAsString(bool ignoreEfaSetting, List<string> appSettingsWhiteList)
        {
            int index = IndexOf(Value);
            // With items ("5","WalkTime_5") and ("10","WalkTime_10") and stored "10", this is Text
            // + ": " + the translation of WalkTime_10; a stored value missing from the items is
            // shown raw.
            string text = Text + ": " + (index < 0 ? Value : I18n.I18n.Get(_items[index].Value));
            return SettingsHelper.GetChangedSettingAsString(this, Value, text, ignoreEfaSetting, appSettingsWhiteList);
        }

        public void SetToUncheckedValue()
        {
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
