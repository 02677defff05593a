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

        protected override View CreatePageLayout()
        {
            var layout = new StackLayout();
            foreach (SettingsGroup group in AppConfig.Instance.Settings)
            {
                layout.Children.Add(group.GetView());
            }
            return new ScrollView { Content = layout };
        }
    }
}
