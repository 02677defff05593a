/*
 * Wraps one season ticket for display; TicketName reads the wrapped ticket's Name on each access
 * and does not store it.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.ViewModels;

namespace Com.Evletro.Companion.ViewModels.Ticketing
{
    public class SeasonTicketViewModel : ViewModel
    {
        public SeasonTicketViewModel(SeasonTicket seasonTicket)
        {
            SeasonTicket = seasonTicket;
        }

        public SeasonTicket SeasonTicket { get; }

        public string TicketName => SeasonTicket.Name;
    }
}
