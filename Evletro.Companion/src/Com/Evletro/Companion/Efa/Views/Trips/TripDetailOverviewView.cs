/*
 * Rebuilds its whole content each time the binding context changes to a
 * TripDetailOverViewViewModel; a context of any other type leaves the previous content in place.
 * Rows go from top to bottom: planned departure and arrival times, the origin and destination
 * names, and the mot layout from the configured customiser. The optional ticket row and the
 * on-demand booking row come last.
 */
using System;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Trips;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Trips
{
    /// <summary>
    /// Overview of a trip for its TripDetailOverViewViewModel: times, origin and destination,
    /// the lines and, if shown, the ticket info and the booking hint for an on-demand bus (mot 10).
    /// </summary>
    public class TripDetailOverviewView : ContentView
    {
        /// <summary>
        /// CreateInstance builds the type held here, which needs a public parameterless
        /// constructor.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(TripDetailOverviewView);

        public static TripDetailOverviewView CreateInstance()
        {
            return (TripDetailOverviewView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (BindingContext is TripDetailOverViewViewModel viewModel)
            {
                Trip trip = viewModel.Trip;
                var layout = new StackLayout { Padding = new Thickness(12, 6) };
                layout.Children.Add(new Label { Text = DateTimeHelper.GetTimeString(trip.PlannedDepartureStamp, "HH:mm") + " - " + DateTimeHelper.GetTimeString(trip.PlannedArrivalStamp, "HH:mm") });
                layout.Children.Add(new Label { Text = trip.Origin.FullName + " - " + trip.Destination.FullName });
                layout.Children.Add(CompanionAppConfig.Instance.TripViewCustomiser.GetMotLayout(trip, CompanionAppConfig.Instance.TripView_ShowMotSeperator));
                if (viewModel.ShowTicketInfoLayout)
                {
                    // The configured Ticketing_Customizer decides what this row shows; it gets the
                    // view model's command for a tap on the ticket.
                    layout.Children.Add(CompanionAppConfig.Instance.Ticketing_Customizer.GetTicketInfoForTripDetailOverview(trip, viewModel.TicketButtonClickedCommand));
                }
                // The booking hint needs both the view model's flag and at least one partial trip
                // with mot 10. A partial trip without a line never matches.
                if (viewModel.ShowBookingOnDemandLayout && trip.PartialTrips.Exists(p => p.Line?.MotTypeOrCode == 10))
                {
                    layout.Children.Add(new Label { Text = Com.Evletro.Common.I18n.I18n.Get("TripDetail_BookingOnDemand") });
                }
                Content = layout;
            }
        }
    }
}
