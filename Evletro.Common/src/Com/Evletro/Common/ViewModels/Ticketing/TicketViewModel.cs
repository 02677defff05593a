/*
 * Wraps one ticket for binding and exposes its name and formatted fare.
 */
using System;
using Com.Evletro.Common.Efa.Basic;

namespace Com.Evletro.Common.ViewModels.Ticketing
{
    /// <summary>
    /// View model of one ticket tile; TEMPLATE_TYPE names the class CreateInstance builds.
    /// </summary>
    public class TicketViewModel : ViewModel
    {
        /// <summary>
        /// Setting a subclass type here makes CreateInstance build that subclass. That type needs a
        /// public constructor taking a Ticket and a Trip, else Activator throws.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(TicketViewModel);

        public static TicketViewModel CreateInstance(Ticket ticket, Trip trip)
        {
            return (TicketViewModel)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { ticket, trip });
        }

        protected Ticket _ticket;

        public TicketViewModel(Ticket ticket, Trip trip = null)
        {
            _ticket = ticket;
        }

        public Ticket Ticket
        {
            get { return _ticket; }
        }

        public string TicketName
        {
            get { return _ticket.Name; }
        }

        public virtual string TicketPrice
        {
            get { return _ticket.FormattedFare; }
        }
    }
}
