/*
 * Ties the disruptions tag to DisruptionPage.
 */
using Com.Evletro.Companion.Pages;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template.Sidebar
{
    public class DisruptionsSidebarEntry : SidebarMenuEntry
    {
        public DisruptionsSidebarEntry() : base(DISRUPTIONS, typeof(DisruptionPage))
        {
        }
    }
}
