using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    /// <summary>
    /// A label shown as a tappable row, with an arrow on the right when showArrow is set. The tap
    /// itself is handled by whoever holds the row.
    /// </summary>
    public class ClickableLabel : ContentView
    {
        public ClickableLabel(Label label, bool showArrow)
        {
            if (!showArrow)
            {
                Content = label;
                return;
            }

            var grid = new Grid();
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.Children.Add(label, 0, 0);
            grid.Children.Add(new Image
            {
                Source = Util.Helpers.ImageHelper.GetImageSource("arrow_right"),
                HeightRequest = 16,
                VerticalOptions = LayoutOptions.Center
            }, 1, 0);
            Content = grid;
        }
    }
}
