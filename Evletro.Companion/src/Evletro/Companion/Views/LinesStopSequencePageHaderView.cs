/*
 * Builds a vertical header out of two views made by overridable factory methods: a row with the
 * line's icon and text, and a tappable map label that starts hidden. SetLine stores the line and
 * its stops, fills the icon and text, and shows the map label only when there are stops. Tapping
 * the label pushes a map detail page built from the values SetLine stored, so SetLine has to run
 * before the tap does anything useful.
 */
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Template.Page;
using Xamarin.Forms;

namespace Evletro.Companion.Views
{
    /// <summary>
    /// Header of the stop sequence of a line: the line's icon and description, and a row that
    /// shows the line on the map once its stops are known.
    /// </summary>
    public class LinesStopSequencePageHaderView : ContentView
    {
        public static Type TEMPLATE_TYPE = typeof(LinesStopSequencePageHaderView);

        public static LinesStopSequencePageHaderView CreateInstance()
        {
            return (LinesStopSequencePageHaderView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        /// <summary>
        /// Kept so SetLine can toggle its visibility; it is whatever GetShowOnMapView returned.
        /// </summary>
        private readonly View _showOnMapView;
        private Line _line;
        private List<Odv> _stops;

        public Image LineIcon { get; set; }

        public Label LineDescription { get; set; }

        public LinesStopSequencePageHaderView()
        {
            var layout = new StackLayout { Spacing = 0 };
            layout.Children.Add(GetLineDescriptionView());
            _showOnMapView = GetShowOnMapView();
            layout.Children.Add(_showOnMapView);
            Content = layout;
        }

        /// <summary>
        /// LineIcon and LineDescription are assigned inside GetLineDescriptionView, so an override
        /// of that method must set both, or this method fails on them; stops must not be null.
        /// </summary>
        public void SetLine(Line line, List<Odv> stops)
        {
            _line = line;
            _stops = stops;
            LineIcon.Source = ImageHelper.GetLineImageSource(line);
            // Name is used unless it is null, otherwise Number; for example, Name null, Number "5"
            // and DestinationText "Central" give "5 → Central".
            LineDescription.Text = (line.Name ?? line.Number) + " → " + line.DestinationText;
            _showOnMapView.IsVisible = stops.Count > 0;
        }

        protected virtual View GetLineDescriptionView()
        {
            LineIcon = new Image { WidthRequest = 32, HeightRequest = 32 };
            LineDescription = new Label { VerticalOptions = LayoutOptions.Center };
            return new StackLayout { Orientation = StackOrientation.Horizontal, Children = { LineIcon, LineDescription } };
        }

        protected virtual View GetShowOnMapView()
        {
            // Hidden from the start, so nothing can be tapped until SetLine finds at least one
            // stop.
            var label = new Label { Text = I18n.Get("ActionSheetEntry_ShownOnMap"), IsVisible = false };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => ShowMapButtonClicked();
            label.GestureRecognizers.Add(tap);
            return label;
        }

        protected void ShowMapButtonClicked()
        {
            NavigationManager.Instance.PushAsync(MapDetailPage.CreateInstance(_line, _stops));
        }
    }
}
