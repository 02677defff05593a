using System.Linq;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Template.Sidebar;
using Xamarin.Forms;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template
{
    /// <summary>
    /// The app shell: the sidebar (header and the configured entries) as flyout and the
    /// NavigationPage of the current section as detail, handed to the NavigationManager. After a
    /// language switch (I18n.LANGUAGE_CHANGED) it renews the sidebar texts and the current section.
    /// </summary>
    public class MainPage : FlyoutPage
    {
        public const string LAST_USED_SECTION_KEY = "LastUsedSection";

        public MainPage()
        {
            var entries = new ListView
            {
                AutomationId = "MasterPage.Sidebar.List",
                ItemsSource = AppConfig.Instance.SidebarMenu_Entries,
                ItemTemplate = new DataTemplate(typeof(SidebarMenuCell))
            };
            entries.ItemTapped += (sender, e) => SwitchToSection(((SidebarMenuEntry)e.Item).Tag);

            var flyout = new ContentPage
            {
                Title = Common.I18n.I18n.Get("SidebarMenu"),
                Content = new StackLayout { Spacing = 0, Children = { SidebarHeaderView.CreateInstance(), entries } }
            };
            flyout.SetDynamicResource(BackgroundColorProperty, "SidebarMenuBackgroundColor");
            Flyout = flyout;
            MessagingCenter.Subscribe<object>(this, Common.I18n.I18n.LANGUAGE_CHANGED, sender =>
            {
                if (Application.Current?.MainPage != this)
                    return;
                flyout.Title = Common.I18n.I18n.Get("SidebarMenu");
                entries.ItemsSource = null;
                entries.ItemsSource = AppConfig.Instance.SidebarMenu_Entries;
                var root = NavigationManager.Instance.NavigationPage?.RootPage?.GetType();
                SwitchToSection(AppConfig.Instance.SidebarMenu_Entries.FirstOrDefault(e => e.PageType == root)?.Tag);
            });

            string tag = ProfileManager.Instance.GetAppSetting(SettingsPickerOpeningPages.SETTINGS_KEY, AppConfig.Instance.OpeningScreenFirstAppStart) as string;
            if (tag == SidebarMenuEntry.LASTUSED)
            {
                tag = ProfileManager.Instance.GetAppSetting(LAST_USED_SECTION_KEY, AppConfig.Instance.OpeningScreenFirstAppStart) as string;
            }
            SwitchToSection(tag);
            IsPresented = tag == SidebarMenuEntry.SIDEBAR;
        }

        /// <summary>
        /// Shows the section of the tag (the first entry for a tag no entry has) on a new
        /// NavigationPage and remembers it as the last used section when its tag is one of
        /// OpeningPageValidLastUsedTags.
        /// </summary>
        public void SwitchToSection(string tag)
        {
            var entry = AppConfig.Instance.SidebarMenu_Entries.FirstOrDefault(e => e.Tag == tag) ?? AppConfig.Instance.SidebarMenu_Entries[0];
            var navigationPage = new NavigationPage(entry.CreatePage());
            Detail = navigationPage;
            IsPresented = false;
            NavigationManager.Instance.Init(navigationPage, SwitchToSection);
            if (AppConfig.Instance.OpeningPageValidLastUsedTags.Contains(entry.Tag))
            {
                ProfileManager.Instance.AddAppSetting(LAST_USED_SECTION_KEY, entry.Tag);
            }
        }
    }
}
