/*
 * Season ticket controller that reads stored season tickets from the EOS ticketing manager and
 * tells a registered listener to update.
 */
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Util;
using Evletro.Companion.Controller.Page;
using Evletro.Common.Ticketing;

namespace JalroNor.Pages {
    public class TELRILORSeasonTicketPageController : SeasonTicketPageController {
        private EOS.EOSTicketingManager _ticketManager;

        public TELRILORSeasonTicketPageController() {
            // The explicit cast throws InvalidCastException if the configured TicketingManager is
            // not an EOSTicketingManager.
            _ticketManager = (EOS.EOSTicketingManager)(AppConfig.Instance.TicketingManager);
        }

        public override void LoadSeasonTickets() {
            SeasonTickets = _ticketManager.ManagerHelper().GetStoredSeasonTickets();
            // Without a listener the tickets are only stored and no update command is sent.
            if(ControllerListener != null) {
                EvletroCommand command = new EvletroCommand(EvletroCommandAction.UPDATE);
                ControllerListener.OnCommandTriggered(this, command);
            }
        }
    }
}
