/*
 * Holds the season ticket picked as the main one, which may be null, and builds a display text
 * from it for binding.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.ViewModels;

namespace Com.Evletro.Companion.ViewModels.Ticketing
{
    /// <summary>
    /// The season ticket chosen as the main one, or none (null).
    /// </summary>
    public class SeasonTicketSelectionViewModel : ViewModel
    {
        public SeasonTicketSelectionViewModel(SeasonTicket selectedSeasonTicket)
        {
            SelectedSeasonTicket = selectedSeasonTicket;
        }

        public SeasonTicket SelectedSeasonTicket { get; }

        /// <summary>
        /// For a ticket named "Monthly" this gives the "Seasonticket" text, then ": Monthly"; for
        /// null it gives the none-selected text.
        /// </summary>
        public string SelectionText => SelectedSeasonTicket != null ? I18n.Get("Seasonticket") + ": " + SelectedSeasonTicket.Name : I18n.Get("SeasonTicketSelection_NoneSelected");
    }
}
