using Com.Evletro.Companion.Pages;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template.Sidebar
{
    public class TicketingExternalSidebarEntry : SidebarMenuEntry
    {
        public TicketingExternalSidebarEntry() : base(TICKETSHOP, typeof(SectionPage))
        {
        }

        public override Xamarin.Forms.Page CreatePage()
        {
            return new SectionPage("SidebarMenu_" + Tag);
        }
    }
}
