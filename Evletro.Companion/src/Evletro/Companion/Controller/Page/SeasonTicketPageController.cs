using System;
using System.Collections.Generic;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;

namespace Evletro.Companion.Controller.Page
{
    /// <summary>
    /// Controller of the season ticket list: LoadSeasonTickets fills SeasonTickets and tells the
    /// page to UPDATE.
    /// </summary>
    public class SeasonTicketPageController : PageController
    {
        public static Type TEMPLATE_TYPE = typeof(SeasonTicketPageController);

        /// <summary>
        /// The app setting that holds the Id of the main season ticket.
        /// </summary>
        public const string MAIN_SEASON_TICKET_KEY = "MainSeasonTicket";

        public static SeasonTicketPageController CreateInstance()
        {
            return (SeasonTicketPageController)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public List<SeasonTicket> SeasonTickets { get; set; } = new List<SeasonTicket>();

        public virtual void LoadSeasonTickets()
        {
            ControllerListener?.OnCommandTriggered(this, new EvletroCommand(EvletroCommandAction.UPDATE));
        }
    }
}
