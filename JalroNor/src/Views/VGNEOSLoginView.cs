using EOS;
using Com.Evletro.Common.Controller;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Styles;
using Com.Evletro.Common.Views.Utils;
using System.Collections.Generic;
using Xamarin.Forms;
using System;
using System.Threading.Tasks;
using Com.Evletro.Common.Extensions;

namespace JalroNor.Views
{
    /// <summary>
    /// Class represents an EOS login settings item.
    /// </summary>
    public class VGNEOSLoginView : ISettingsType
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

        private Grid _rootLayout;
        private Label _title;
        private Label _subtitle;

        public bool IsHidden
        {
            get
            {
                // Throws if read before the first GetView call, because the layout is only created
                // there.
                return !_rootLayout.IsVisible;
            }
        }

        /// <summary>
        /// Gets the visual representation of the component.
        /// </summary>
        /// <returns>The visual representation of the address settings.</returns>
        public View GetView()
        {
            // The cast throws if the configured ticketing manager is not an EOSTicketingManager;
            // this item assumes it always is.
            EOSTicketingManager ticketingManager = (EOSTicketingManager)Com.Evletro.Common.Util.AppConfig.Instance.TicketingManager;

            bool loggedIn = ticketingManager.IsLoggedIn();

            // GetView may be called more than once; the old layout's recognizers are cleared so
            // the previous tap handler no longer fires on a discarded view.
            _rootLayout?.GestureRecognizers?.Clear();

            _rootLayout = new Grid
            {
                Padding = new Thickness(0, 3, 0, 6),
            };

            _rootLayout.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(1, GridUnitType.Star)
            });

            _rootLayout.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });

            _rootLayout.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(1, GridUnitType.Auto)
            });

            _title = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start
            };
            
            _title.SetAutomationProperties("SettingsPage.Setting_EOSLogin.Label.Title");
            // Both labels are kept out of the accessibility tree individually.
            _title.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);

            _subtitle = new Label
            {
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                IsVisible = false,
                HorizontalOptions = LayoutOptions.Start,
                HorizontalTextAlignment = TextAlignment.Start
            };

            _subtitle.SetAutomationProperties("SettingsPage.Setting_EOSLogin.Label.Subtitle");
            _subtitle.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);

            // Must run after both labels exist, because the queued update writes to the fields as
            // they are when it runs on the main thread.
            SetText();

            _rootLayout.Children.Add(_title, 0, 0);
            _rootLayout.Children.Add(_subtitle, 0, 1);

            TapGestureRecognizer recognizer = new TapGestureRecognizer();
            recognizer.Tapped += Tap_Tapped;

            _rootLayout.GestureRecognizers.Add(recognizer);

            return _rootLayout;
        }

        /// <summary>
        /// Updates both labels from the current login state. It is always marshalled to the main
        /// thread because it is also called from a background task.
        /// </summary>
        private void SetText()
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                EOSTicketingManager ticketingManager = (EOSTicketingManager)Com.Evletro.Common.Util.AppConfig.Instance.TicketingManager;
                if (ticketingManager.IsLoggedIn())
                {
                    _title.Text = I18n.Get("EOS_LoggedInAs_Subtitle");
                    // The placeholder "-login-" in the translated text is replaced with the
                    // current user name.
                    _subtitle.Text = I18n.Get("EOS_LoggedInAs").Replace("-login-", ticketingManager.GetCurrentUser());
                    _subtitle.IsVisible = true;
                }
                else
                {
                    _title.Text = I18n.Get("EOS_LoggedOut");
                    _subtitle.IsVisible = false;
                }
            });
        }

        /// <summary>
        /// Toggles login: a logged-in user is logged out, otherwise the login screen is shown.
        /// After login no refresh is triggered here, so the text updates only on the next GetView.
        /// </summary>
        private void Tap_Tapped(object sender, EventArgs e)
        {
            EOSTicketingManager ticketingManager = (EOSTicketingManager)Com.Evletro.Common.Util.AppConfig.Instance.TicketingManager;
            if (ticketingManager.IsLoggedIn())
            {
                ticketingManager.LogoutUser();
                // The labels are refreshed two seconds after logout, without waiting for logout to
                // finish. If logout takes longer, the logged-in text stays.
                Task.Run(async () =>
                 {
                     await Task.Delay(2000);
                     SetText();
                 });
                
            }
            else
            {
                ticketingManager.ShowLoginScreen();
            }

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
            // Opening is the same as tapping; the null event args are never read.
            Tap_Tapped(this, null);
        }

        /// <summary>
        /// Creates a copy of the object.
        /// </summary>
        public ISettingsType Copy()
        {
            // Returns the same instance, so a "copy" shares its view fields with the original.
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
