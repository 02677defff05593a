using System.Linq;
using System.Windows.Input;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Tickets
{
    /// <summary>
    /// The ticket parts of the trip overview and the trip detail; an app replaces them through
    /// CompanionAppConfig.Ticketing_Customizer.
    /// </summary>
    public class TicketingCustomizer
    {
        public virtual Layout<View> GetTicketInfoForTripOverview(Trip trip, ICommand ticketButtonClickedCommand)
        {
            return GetTicketInfo(trip, ticketButtonClickedCommand, GetTicketToDisplayTextForOverview);
        }

        public virtual Layout<View> GetTicketInfoForTripDetailOverview(Trip trip, ICommand ticketButtonClickedCommand)
        {
            return GetTicketInfo(trip, ticketButtonClickedCommand, GetTicketToDisplayTextForDetails);
        }

        protected virtual string GetTicketToDisplayTextForDetails(Ticket ticketToDisplay)
        {
            return ticketToDisplay.FormattedFare;
        }

        protected virtual string GetTicketToDisplayTextForOverview(Ticket ticketToDisplay)
        {
            return ticketToDisplay.FormattedFare;
        }

        /// <summary>
        /// The trip's ticket that comes first in Ticket_List (matched by Key), else its first
        /// ticket; null when the trip has none.
        /// </summary>
        protected Ticket GetMostImportantTicket(Trip trip)
        {
            string[] ticketList = AppConfig.Instance.Ticket_List ?? new string[0];
            return ticketList.Select(key => trip.Tickets.Find(ticket => key.Equals(ticket.Key))).FirstOrDefault(ticket => ticket != null)
                ?? trip.Tickets.FirstOrDefault();
        }

        private Layout<View> GetTicketInfo(Trip trip, ICommand ticketButtonClickedCommand, System.Func<Ticket, string> text)
        {
            Ticket ticket = GetMostImportantTicket(trip);
            var layout = new StackLayout();
            if (ticket != null)
            {
                layout.Children.Add(new Label { Text = text(ticket) });
                layout.GestureRecognizers.Add(new TapGestureRecognizer { Command = ticketButtonClickedCommand });
            }
            return layout;
        }
    }
}
