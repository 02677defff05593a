/*
 * Sidebar menu entry that pairs the INFOCENTER key with InfoCenterPage as its page type.
 */
using static Com.Evletro.Common.Util.AppConfig;
using Com.Evletro.InfoCenter;
using Com.Evletro.InfoCenter.Pages;

namespace Com.Evletro.InfoCenter
{
    public class InfoCenterSidebarEntry : SidebarMenuEntry
    {
        public InfoCenterSidebarEntry() : base(SidebarMenuEntry.INFOCENTER, typeof(InfoCenterPage))
        {
        }
    }
}
