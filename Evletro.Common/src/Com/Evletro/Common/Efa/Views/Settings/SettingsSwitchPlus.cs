/*
 * Shows its child settings in an indented layout below the switch, visible only while the switch
 * is on; Store keeps that visibility in step with each stored value. While this switch is off, its
 * children's EFA parameters get applies false and so send their off values, and their changes are
 * left out of the changed-settings text. Resetting to defaults resets the children too, and Copy
 * copies each child.
 */
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// A switch with settings of its own below it, shown and counted only while it is on.
    /// </summary>
    public class SettingsSwitchPlus : SettingsSwitch
    {
        private readonly List<ISettingsType> _children;
        private StackLayout _childLayout;

        public SettingsSwitchPlus(string key, string type, List<ISettingsType> children, bool defaultValue, string onValue, string offValue)
            : base(key, type, defaultValue, onValue, offValue)
        {
            _children = children;
        }

        protected override void Store(string value)
        {
            base.Store(value);
            // The child layout exists only after GetView; before that only the value is stored.
            if (_childLayout != null)
                _childLayout.IsVisible = value == _onValue;
        }

        internal override void AddEfaParameters(Dictionary<string, string> parameters, bool applies)
        {
            base.AddEfaParameters(parameters, applies);
            // Children apply only when both the parent applies and this switch is on; e.g. applies
            // true but IsOn false gives each child applies false.
            _children.ForEach(child => SettingsHelper.AddEfaParameter(child, parameters, applies && IsOn));
        }

        public override View GetView()
        {
            var layout = new StackLayout { Spacing = 0, IsVisible = !IsHidden };
            var switchView = base.GetView();
            // The base grid took its visibility from the hidden flag; here the outer layout
            // carries that flag instead, so the inner row stays visible.
            switchView.IsVisible = true;
            layout.Children.Add(switchView);
            _childLayout = new StackLayout { Spacing = 0, Padding = new Thickness(16, 0, 0, 0), IsVisible = IsOn };
            foreach (var child in _children)
                _childLayout.Children.Add(child.GetView());
            layout.Children.Add(_childLayout);
            // Replaces the grid the base stored, so Hide and UnHide show or hide the switch
            // together with its children.
            _view = layout;
            return layout;
        }

        public override void SetToDefaultValue()
        {
            base.SetToDefaultValue();
            _children.ForEach(child => child.SetToDefaultValue());
        }

        public override ISettingsType Copy()
        {
            // Children are copied through their own Copy, so the copy gets new child objects and
            // views.
            return new SettingsSwitchPlus(Key, Type, _children.Select(child => child.Copy()).ToList(), _defaultOn, _onValue, _offValue);
        }

        public override string GetChangedSettingAsString(bool ignoreEfaSetting, List<string> appSettingsWhiteList)
        {
            // The switch's own text may be null; empty entries are filtered out below.
            var texts = new List<string> { base.GetChangedSettingAsString(ignoreEfaSetting, appSettingsWhiteList) };
            if (IsOn)
                texts.AddRange(_children.Select(child => child.GetChangedSettingAsString(ignoreEfaSetting, appSettingsWhiteList)));
            var changed = texts.Where(text => !string.IsNullOrEmpty(text)).ToList();
            // If only a child reports "Walk time: 10", that text alone is returned; with nothing
            // changed the result is null.
            return changed.Count == 0 ? null : string.Join(", ", changed);
        }
    }
}
