using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Page;

namespace Evletro.Companion.Controller.Page
{
    /// <summary>
    /// Controller of the ticket list of a trip; the connection tickets come from requests it
    /// listens to.
    /// </summary>
    public class TripTicketPageController : PageController, IHttpListener
    {
        public static Type TEMPLATE_TYPE = typeof(TripTicketPageController);

        public static TripTicketPageController CreateInstance(Trip trip)
        {
            return (TripTicketPageController)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { trip });
        }

        protected Trip _trip;

        public TripTicketPageController(Trip trip)
        {
            _trip = trip;
        }

        public List<Ticket> ConnectionTickets { get; set; } = new List<Ticket>();

        /// <summary>
        /// Splits the tickets into the sections of ticketList: an entry "&lt;Name&gt;" starts the
        /// section Name, and each following entry takes the tickets whose Key it is, in the list's
        /// order. Every section is in the result, an empty one too.
        /// </summary>
        public Dictionary<string, List<Ticket>> GetSectionizedTickets(string[] ticketList, List<Ticket> tickets)
        {
            var sections = new Dictionary<string, List<Ticket>>();
            List<Ticket> section = null;
            foreach (string entry in ticketList)
            {
                if (entry.StartsWith("<") && entry.EndsWith(">"))
                {
                    section = new List<Ticket>();
                    sections[entry.Substring(1, entry.Length - 2)] = section;
                }
                else if (section != null)
                {
                    section.AddRange(tickets.FindAll(ticket => entry.Equals(ticket.Key)));
                }
            }
            return sections;
        }

        public virtual void OnResponseReceived(HttpRequest request)
        {
        }

        public virtual void OnAborted(HttpRequest request)
        {
        }

        public virtual void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }
    }
}
