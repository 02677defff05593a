using System.Windows.Input;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.ViewModels;

namespace Com.Evletro.Companion.ViewModels.Trips
{
    /// <summary>
    /// A trip for the detail overview; the ticket command runs on a tap on its ticket info.
    /// </summary>
    public class TripDetailOverViewViewModel : ViewModel
    {
        public TripDetailOverViewViewModel(Trip trip, ICommand ticketButtonClickedCommand)
        {
            Trip = trip;
            TicketButtonClickedCommand = ticketButtonClickedCommand;
        }

        public Trip Trip { get; }

        public ICommand TicketButtonClickedCommand { get; }

        public bool ShowTicketInfoLayout { get; set; } = true;

        public bool ShowBookingOnDemandLayout { get; set; } = true;
    }
}
