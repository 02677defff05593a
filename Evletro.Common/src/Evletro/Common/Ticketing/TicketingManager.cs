using Com.Evletro.Common.Efa.Basic;

namespace Evletro.Common.Ticketing
{
    /// <summary>
    /// Base of the ticketing SDK wrapper an app configures in AppConfig.TicketingManager.
    /// </summary>
    public abstract class TicketingManager
    {
        /// <summary>
        /// Shows the ticket's product (its purchase screen).
        /// </summary>
        public abstract void ShowProduct(Ticket ticket, object parameter);

        /// <summary>
        /// The SDK's ticket shop, the page of the ticket shop section.
        /// </summary>
        public abstract Xamarin.Forms.Page CreateShopPage();
    }
}
