/*
 * Fills the sidebar header with the app icon at position 0,0. When the Sidebar_ShowMenuTitle
 * config flag is set, it also adds a localized menu title at position 1,0. The label takes its
 * color from the inherited LabelTextColor and replaces the title style's font size with 14. Both
 * children go into the inherited Children collection, so their positions depend on the base view's
 * layout.
 */
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Platforms;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Styles;
using Com.Evletro.Companion.Template.Sidebar;
using Com.Evletro.Companion.Util;
using Xamarin.Forms;

namespace JalroNor.Views
{
    public class TELRILORSidebarHeaderView : Com.Evletro.Companion.Template.Sidebar.SidebarHeaderView
    {


        protected override void InitContent()
        {
            // Only the height is requested (50). AspectFit keeps the icon's proportions within the
            // space it is given.
            Image image = new Image
            {
                AutomationId = "MasterPage.SidebarHeader.Image.AppIcon",
                VerticalOptions = LayoutOptions.Center,
                Aspect = Aspect.AspectFit,
                Source = ImageHelper.GetImageSource("sidebar_appicon", false),
                HeightRequest = 50,
                Margin = EvletroThickness.Thickness(8, 4, 0, 4)
            };

            Children.Add(image, 0, 0);

            // When the flag is false, the header shows the icon alone and position 1,0 stays
            // empty.
            if (CompanionAppConfig.Instance.Sidebar_ShowMenuTitle)
            {
                Label label = new Label
                {
                    AutomationId = "MasterPage.SidebarHeader.Label.MenuLabel",
                    TextColor = LabelTextColor,
                    Style = Application.Current.Resources["LabelTitleStyle"] as Style,
                    FontSize = 14,
                    Text = I18n.Get("SidebarMenu"),
                    Margin = EvletroThickness.Thickness(6, 0, 0, 0),
                    VerticalOptions = LayoutOptions.Center
                };


                Children.Add(label, 1, 0);
            }
        }
    }
}
