using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views.Tickets;
using JalroNor.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalroNor.Views
{
	/// <summary>
	/// Ticket view that moves the purchase area down when the subtitle wraps.
	/// </summary>
	public class TELRILORTicketView : TicketView
	{
		protected override void OnBindingContextChanged()
		{
			// The binding context must be a TELRILORTicketViewModel, else the cast throws.
			if (((TELRILORTicketViewModel) BindingContext).TicketSubtitleHasNewLine)
			{
				_purchaseView.Margin = EvletroThickness.Thickness(0, 15, 0, 0);
			}
			base.OnBindingContextChanged();
		}
	}
}
