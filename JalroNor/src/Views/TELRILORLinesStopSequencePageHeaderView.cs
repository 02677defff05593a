/*
 * Overrides two sections of the line stop-sequence page header. GetLineDescriptionView places the
 * inherited LineIcon inside a centred 40×40 container in a 50-unit first column, with the
 * inherited LineDescription label in the remaining width. Neither member gets an image source or
 * text here; only their layout and automation IDs are set. GetShowOnMapView builds a row holding a
 * map icon and a localized caption, colored with the SecondaryColor resource. The row starts
 * hidden, and tapping it calls ShowMapButtonClicked.
 */
using System;

using Xamarin.Forms;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Styles;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.I18n;
using Com.Evletro.Companion.Efa.Views.ActionSheetEntries;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Controller;

namespace JalroNor.Views
{
    public class TELRILORLinesStopSequencePageHeaderView : Evletro.Companion.Views.LinesStopSequencePageHaderView
    {
        public TELRILORLinesStopSequencePageHeaderView() : base()
        {

        }

        protected override View GetLineDescriptionView()
        {
            Grid grid = new Grid();
            grid.BackgroundColor = Color.White;
            grid.HorizontalOptions = LayoutOptions.Center;
            grid.VerticalOptions = LayoutOptions.Center;
            // The fixed 50-unit row and first column give the icon container a 50×50 cell, and
            // column 1 takes whatever width is left.
            grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(50) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(50) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            
            // With a margin of 5 on every side, the image requests 32 + 5 + 5 = 42 units in each
            // direction.
            LineIcon = new Image {
                Margin = 5,
                HeightRequest = 32,
                WidthRequest = 32,
                AutomationId = "LinesStopSequencePage.Image.Line"
            };
            
            // A nested grid with a single fixed cell keeps the icon centred in the outer 50-unit
            // cell, whatever the icon's own size.
            Grid imageContainer = new Grid();
            imageContainer.HorizontalOptions = LayoutOptions.Center;
            imageContainer.VerticalOptions = LayoutOptions.Center;
            imageContainer.RowDefinitions.Add(new RowDefinition { Height = new GridLength(40) });
            imageContainer.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(40) });
            imageContainer.Children.Add(LineIcon);

            // The label starts at the left of the Star column and is centred vertically against
            // the 50-unit row.
            LineDescription = new Label
            {
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                TextColor = Color.Black,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                AutomationId = "LinesStopSequencePage.Label.LineDescription"
            };

            grid.Children.Add(imageContainer, 0, 0);
            grid.Children.Add(LineDescription, 1, 0);
            
            return grid;
        }

        protected override View GetShowOnMapView()
        {
            // IsVisible is false, so the row takes no space until something else sets it visible.
            // Padding is 16 left, 12 top, 8 right and 12 bottom.
            Grid grid = new Grid
            {
                AutomationId = "ShowOnMapView",
                Padding = new Thickness(16, 12, 8, 12),
                IsVisible = false,
                BackgroundColor = (Color)Application.Current.Resources["SecondaryColor"]
            };

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // The Auto column fits the 25×25 icon, and the Star column gives the caption the rest
            // of the row.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            Image image = new Image
            {
                AutomationId = "ShowOnMapView.Image.ShowOnMap",
                Source = ImageHelper.GetImageSource("map", true),
                WidthRequest = 25,
                HeightRequest = 25,
                VerticalOptions = LayoutOptions.Center
            };

            Label label = new Label
            {
                AutomationId = "ShowOnMapView.Label.ShowOnMap",
                Text = I18n.Get("ActionSheetEntry_ShownOnMap"),
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                Margin = EvletroThickness.Thickness(8, 0, 0, 0)
            };

            grid.Children.Add(image, 0, 0);
            grid.Children.Add(label, 1, 0);

            // The recognizer sits on the whole grid, so a tap anywhere in the row, padding
            // included, calls ShowMapButtonClicked. The sender and event arguments are ignored.
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (object sender, EventArgs e) => ShowMapButtonClicked();
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            return grid;
        }
    }
}
