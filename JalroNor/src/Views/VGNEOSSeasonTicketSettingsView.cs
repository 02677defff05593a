using EOS;
using Com.Evletro.Common.Controller;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Styles;
using Com.Evletro.Common.Views.Utils;
using System.Collections.Generic;
using Xamarin.Forms;
using System;

namespace JalroNor.Views
{
    /// <summary>
    /// Class represents an EOS season ticket settings item.
    /// </summary>
    public class VGNEOSSeasonTicketSettingsView : ISettingsType
    {
        /// <summary>
        /// Gets the key to the corresponding setting.
        /// </summary>
        /// <value>The key of the setting.</value>
        public string Key
        {
            get { return null; }
        }

        /// <summary>
        /// Gets the type of the address settings.
        /// </summary>
        /// <value>The type of the address settings.</value>
        public string Type
        {
            get { return ""; }
        }

        /// <summary>
        /// Gets the default value for the corresponding setting.
        /// </summary>
        /// <value>The default value of the setting.</value>
        public string DefaultValue
        {
            get { return null; }
        }

        private ContentView _view;

        public bool IsHidden
        {
            get
            {
                // Throws if read before GetView has created the view.
                return !_view.IsVisible;
            }
        }

        /// <summary>
        /// Gets the visual representation of the component.
        /// </summary>
        /// <returns>The visual representation of the address settings.</returns>
        public View GetView()
        {
            // Clears recognizers on the previously built view before replacing it, so repeated
            // GetView calls do not leave a second live tap handler.
            _view?.GestureRecognizers?.Clear();

            Label label = new Label
            {
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                AutomationId = "SettingsPage.Setting_SeasonTicketing.Label.Title",
                Text = I18n.Get("VGNEOSSeasonTicketSettingsView_Label")
            };


            _view = new ContentView
            {
                Padding = new Thickness(0, 6),
                Content = label,

            };

           
            TapGestureRecognizer recognizer = new TapGestureRecognizer();
            recognizer.Tapped += Tap_Tapped;

            _view.GestureRecognizers.Add(recognizer);

            return _view;
        }

        /// <summary>
        /// The cast throws unless the configured ticketing manager is an EOSTicketingManager.
        /// </summary>
        private void Tap_Tapped(object sender, System.EventArgs e)
        {
            EOSTicketingManager ticketingManager = (EOSTicketingManager)Com.Evletro.Common.Util.AppConfig.Instance.TicketingManager;
            // This item stores no value; tapping only opens the season ticket settings screen.
            ticketingManager.ShowEOSSeasonTicketsSettings();
        }

        /// <summary>
        /// Resets the setting to its default value.
        /// </summary>
        public void SetToDefaultValue()
        {
        }

        /// <summary>
        /// Opens the menu which is used to set the value.
        /// </summary>
        public void Open()
        {
            // Opening behaves like a tap; the sender and event args are not used.
            Tap_Tapped(this, null);
        }

        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        public ISettingsType Copy()
        {
            // Returns the same instance rather than a new one, so changes through either reference
            // affect both.
            return this;
        }

        /// <summary>
        /// Gives back a string which is representing the changed setting.
        /// </summary>
        /// <param name="ignoreEfaSetting">If true, just the app setting will be returned.</param>
        /// <param name="appSettingsWhiteList">A list of app setting keys, which should be included into the result. If the list is null, all keys will be returned.</param>
        /// <returns>The string for the setting.</returns>
        public string GetChangedSettingAsString(bool ignoreEfaSetting, List<string> appSettingsWhiteList)
        {
            // This entry contributes no setting string; it has no stored value of its own.
            return null;
        }

        /// <summary>
        /// Sets the value of the setting to unchecked.
        /// </summary>
        public void SetToUncheckedValue()
        {
        }

        public void Hide()
        {
        }

        public void UnHide()
        {
        }
    }
}
