using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Trips
{
    /// <summary>
    /// Parts of the trip views an app can replace through CompanionAppConfig.TripViewCustomiser.
    /// </summary>
    public class TripViewCustomiser
    {
        /// <summary>
        /// The icon and number of the line of each partial trip in a row, with "›" between them
        /// when showMotSeperator is set.
        /// </summary>
        public virtual Layout<View> GetMotLayout(Trip trip, bool showMotSeperator)
        {
            var layout = new StackLayout { Orientation = StackOrientation.Horizontal, Spacing = 4 };
            foreach (PartialTrip partialTrip in trip.PartialTrips)
            {
                if (partialTrip.Line == null)
                {
                    continue;
                }
                if (showMotSeperator && layout.Children.Count > 0)
                {
                    layout.Children.Add(new Label { Text = "›", VerticalOptions = LayoutOptions.Center });
                }
                layout.Children.Add(new Image { Source = ImageHelper.GetLineImageSource(partialTrip.Line), WidthRequest = 24, HeightRequest = 24 });
                layout.Children.Add(new Label { Text = partialTrip.Line.Number, VerticalOptions = LayoutOptions.Center });
            }
            return layout;
        }
    }
}
