/*
 * Replaces the departure filter's content with one 25-by-25 image, with 8 units of margin on every
 * side, whose Source is bound to the binding context's FilterImageSource, so the picture follows
 * that value.
 */
using Com.Evletro.Common.Views;
using Xamarin.Forms;

namespace JalroNor.Views
{
    public class TELRILORDepartureFilterView : Com.Evletro.Companion.Efa.Views.Departures.DepartureFilterView
    {
        public TELRILORDepartureFilterView()
        {
        }

        protected override void InitContent()
        {
            var imageView = new Image
            {
                HeightRequest = 25,
                WidthRequest = 25,
                Margin = EvletroThickness.Thickness(8, 8, 8, 8)
            };

            imageView.SetBinding(Image.SourceProperty, "FilterImageSource");

            Content = imageView;
        }
    }
}
