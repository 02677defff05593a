using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Settings
{
    /// <summary>
    /// The settings groups of the config, one below the other.
    /// </summary>
    public class SettingsPage : EvletroAnchorPage
    {
        public SettingsPage()
        {
            Title = I18n.Get("Title_Settings");
        }

        private StackLayout _layout;

        protected override View CreatePageLayout()
        {
            _layout = new StackLayout();
            Fill();
            return new ScrollView { Content = _layout };
        }

        private void Fill()
        {
            _layout.Children.Clear();
            foreach (SettingsGroup group in AppConfig.Instance.Settings)
            {
                _layout.Children.Add(group.GetView());
            }
        }

        /// <summary>
        /// Back from a screen a row opened (the ticketing sign-in, ...): the rows show their
        /// values anew.
        /// </summary>
        public override void OnNavigatedTo(NavigationMode mode, System.Type previousPageType)
        {
            base.OnNavigatedTo(mode, previousPageType);
            if (mode == NavigationMode.Back)
            {
                Fill();
            }
        }
    }
}
