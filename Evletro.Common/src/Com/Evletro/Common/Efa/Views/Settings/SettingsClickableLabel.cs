/*
 * A settings row that stores no value: GetView builds a tappable label, and a tap calls Open,
 * which runs the subclass's Execute and then shows a short snackbar with the translated text of
 * _textKey + "_Done". All value members of ISettingsType are empty or return null, and Copy hands
 * back the same instance, so a copy shares its hidden flag and view. Hide and UnHide keep
 * _isHidden and the last built view in step, and GetView reads the flag, so hiding before the view
 * exists still takes effect.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Views;
using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// A settings row that holds no value: a tap runs Open, which does the action and tells the
    /// rider it is done.
    /// </summary>
    public abstract class SettingsClickableLabel : ISettingsType
    {
        /// <summary>
        /// I18n key of the label text; it is also the AutomationId suffix and the base of the
        /// "_Done" message key.
        /// </summary>
        private readonly string _textKey;
        /// <summary>
        /// Last view built by GetView; null until then, which is why Hide and UnHide check it.
        /// </summary>
        private View _view;
        private bool _isHidden;

        protected SettingsClickableLabel(string textKey)
        {
            _textKey = textKey;
        }

        public string Key => null;

        public string Type => "";

        public string DefaultValue => null;

        public bool IsHidden => _isHidden;

        protected abstract void Execute();

        public View GetView()
        {
            // For textKey "Settings_ClearHistory" the AutomationId becomes
            // "SettingsPage.Label.Settings_ClearHistory" and the done message uses
            // "Settings_ClearHistory_Done".
            var label = new Label { Text = I18n.I18n.Get(_textKey), AutomationId = "SettingsPage.Label." + _textKey };
            label.SetDynamicResource(VisualElement.StyleProperty, "LabelMediumStyle");
            _view = new ClickableLabel(label, false) { Padding = new Thickness(16, 12), IsVisible = !_isHidden };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => Open();
            _view.GestureRecognizers.Add(tap);
            return _view;
        }

        public void Open()
        {
            Execute();
            // Execute runs first; when there is no current page the done message is skipped.
            NavigationManager.Instance.CurrentPage?.SetSnackbar(I18n.I18n.Get(_textKey + "_Done"), EvletroSnackbar.SnackbarDuration.SHORT);
        }

        public void SetToDefaultValue()
        {
        }

        public ISettingsType Copy()
        {
            return this;
        }

        public string GetChangedSettingAsString(bool ignoreEfaSetting, List<string> appSettingsWhiteList)
        {
            return null;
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
