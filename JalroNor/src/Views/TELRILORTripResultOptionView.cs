/*
 * Sets the closed, opened and selected colours of the trip result option view from application
 * resource entries.
 */
using Com.Evletro.Common.Page;
using Com.Evletro.Companion.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace JalroNor.Views
{
	public class TELRILORTripResultOptionView : TripResultOptionView
	{
		/// <summary>
		/// Each resource entry must hold a Color, as every lookup is cast directly and throws
		/// otherwise.
		/// </summary>
		protected override void SetColors()
		{
			ClosedBackgroundColor = (Color) Application.Current.Resources["SecondaryColor"];
			ClosedForegroundColor = (Color) Application.Current.Resources["SecondaryTextColor"];
			OpenedBackgroundColor = (Color) Application.Current.Resources["OdvSelectionPullHandlerViewOpenedBackgroundColor"];
			OpenedForegroundColor = (Color) Application.Current.Resources["OdvSelectionPullHandlerViewOpenedForegroundColor"];
			SelectedForegroundColor = (Color) Application.Current.Resources["OdvSelectionPullHandlerViewSelectedForegroundColor"];
		}
	}
}
