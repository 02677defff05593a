using Com.Evletro.Common.I18n;
using Xamarin.Forms;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template.Sidebar
{
    /// <summary>
    /// A row of the sidebar: the entry's title, from the I18n key "SidebarMenu_" + its tag.
    /// </summary>
    public class SidebarMenuCell : TextCell
    {
        public SidebarMenuCell()
        {
            SetDynamicResource(TextColorProperty, "SidebarMenuPrimaryTextColor");
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is SidebarMenuEntry entry)
            {
                Text = I18n.Get("SidebarMenu_" + entry.Tag);
                AutomationId = "MasterPage.Sidebar." + entry.Tag;
            }
        }
    }
}
