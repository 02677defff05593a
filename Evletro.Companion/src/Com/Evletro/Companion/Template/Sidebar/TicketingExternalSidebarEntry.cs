using Com.Evletro.Common.Util;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template.Sidebar
{
    /// <summary>
    /// The ticket shop section: the shop of the configured ticketing SDK.
    /// </summary>
    public class TicketingExternalSidebarEntry : SidebarMenuEntry
    {
        public TicketingExternalSidebarEntry() : base(TICKETSHOP, typeof(Xamarin.Forms.Page))
        {
        }

        public override Xamarin.Forms.Page CreatePage()
        {
            return AppConfig.Instance.TicketingManager.CreateShopPage();
        }
    }
}
