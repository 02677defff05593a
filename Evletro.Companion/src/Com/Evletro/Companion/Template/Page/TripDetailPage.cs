/*
 * Builds a scrolling detail of one trip. The top is a TripDetailOverviewView bound to the trip and
 * the ticket command of its view model. Below it comes one padded block per partial trip:
 * departure time and origin, the line with its destination text, then arrival time and
 * destination. The map toolbar item opens the map of this trip together with the whole list of
 * trips it was picked from. The constructor fills _scrollView, so it relies on CreatePageLayout
 * having created it first.
 */
using System.Collections.Generic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Efa.Views.Trips;
using Com.Evletro.Companion.ViewModels.Trips;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// A trip's detail: its overview with the ticket strip, then each leg with its times, stops
    /// and line; the toolbar opens the trip's map.
    /// </summary>
    public class TripDetailPage : EvletroAnchorPage
    {
        private ScrollView _scrollView;

        public TripDetailPage(TripViewModel tripViewModel, List<TripViewModel> tripViewModels)
        {
            Title = I18n.Get("Title_TripDetail");
            var overview = TripDetailOverviewView.CreateInstance();
            // The ticket command comes from the trip's view model, so a ticket tap here behaves as
            // it does in the trip list.
            overview.BindingContext = new TripDetailOverViewViewModel(tripViewModel.Trip, tripViewModel.TicketButtonClickedCommand);
            var layout = new StackLayout { Children = { overview } };
            // One block per partial trip, in the order the trip holds them; a trip with none shows
            // only the overview.
            foreach (PartialTrip partialTrip in tripViewModel.Trip.PartialTrips)
            {
                layout.Children.Add(new StackLayout
                {
                    Padding = new Thickness(12, 6),
                    Children =
                    {
                        new Label { Text = DateTimeHelper.GetTimeString(partialTrip.PlannedDepartureStamp, "HH:mm") + "  " + partialTrip.Origin.FullName },
                        new Label { Text = partialTrip.Line != null ? "    " + partialTrip.Line.Name + " → " + partialTrip.Line.DestinationText : "" },
                        new Label { Text = DateTimeHelper.GetTimeString(partialTrip.PlannedArrivalStamp, "HH:mm") + "  " + partialTrip.Destination.FullName },
                    }
                });
            }
            // Setting Content replaces the view whole; a null _scrollView here would throw.
            _scrollView.Content = layout;

            var mapItem = new EvletroToolbarItem(I18n.Get("Title_Map"), ImageHelper.GetIconPath("toolbar_map"),
                () => NavigationManager.Instance.PushAsync(MapDetailPage.CreateInstance(tripViewModel.Trip, tripViewModels, null, true)));
            mapItem.SetAutomationProperties("TripDetailPage.ActionMenuItemView.Map", I18n.Get("Title_Map"));
            ToolbarHelper.UpdateToolbar(this, new List<EvletroToolbarItem> { mapItem });
        }

        protected override View CreatePageLayout()
        {
            return _scrollView = new ScrollView();
        }
    }
}
