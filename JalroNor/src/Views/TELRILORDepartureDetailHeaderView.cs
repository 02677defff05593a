/*
 * A TELRILOR departure detail header that builds its own layout in place of the base content. The
 * layout holds the departure, an optional notes-and-reports section, the ODV option and a tappable
 * "show line info" row. Tapping the row tags a copy of the departure's line with
 * TAG_DONT_SAVE_IN_PROFILE. It then opens LinesStopSequencePage with the app's line request type
 * and the planned departure time.
 */
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Template.Page;
using Xamarin.Forms;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.ViewModels.Departures;
using Com.Evletro.Common.Util.Converter;
using Com.Evletro.Companion.Efa.Views.Departures;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util.Logger;
using Com.Evletro.Companion.Template.Sidebar;

namespace JalroNor.Views
{
    internal class TELRILORDepartureDetailHeaderView : DepartureDetailHeaderView
    {
        public TELRILORDepartureDetailHeaderView(Departure departure) : base(departure)
        {

        }

        public TELRILORDepartureDetailHeaderView(Departure departure, DepartureViewModelSimple departureViewModel):base(departure, departureViewModel)
        {

        }

        /// <summary>
        /// Children are added to _headerLayout in this order, and the notes section is included
        /// only when HasNotesOrReports returns true.
        /// </summary>
        protected override void InitContent()
        {
            _headerLayout.Children.Add(GetDepartureView());

            if (HasNotesOrReports())
            { _headerLayout.Children.Add(GetNotesAndReportsView()); }

            _headerLayout.Children.Add(GetOdvOptionView());

            _headerLayout.Children.Add(GetShowLineInfoView());

            Content = _headerLayout;

        }

        Grid GetShowLineInfoView()
        {

            var shortLineInfoGrid = new Grid()
            {
                Padding = new Thickness(6, 6, 6, 4),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            var shortLineInfoLabel = new Label
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                LineBreakMode = LineBreakMode.WordWrap,
                Text = I18n.Get("Line_ShowLineInfo"),
                Margin = EvletroThickness.Thickness(6, 0, 0, 0)
            };

            shortLineInfoGrid.Children.Add(shortLineInfoLabel);

            var shortLineInfoImage = new Image
            {
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.Center,
                HeightRequest = 20,
                WidthRequest = 20,
                Source = ImageHelper.GetImageSource("arrow_right", true),
                Margin = EvletroThickness.Thickness(6, 0, 0, 0)
            };

            shortLineInfoGrid.Children.Add(shortLineInfoImage);

            var showToLineTapGestureRecognizer = new TapGestureRecognizer();
            showToLineTapGestureRecognizer.Tapped += (sender, e) =>
            {
                // The tag goes on the object that Copy returns, not on _departure.Line itself.
                var lineCopy = _departure.Line.Copy();
                lineCopy.Tags.Add(Line.TAG_DONT_SAVE_IN_PROFILE);
                // PlannedDepartureTime is taken as milliseconds and multiplied by
                // TicksPerMillisecond, which is 10,000. For example, 1,500 becomes 15,000,000, and
                // DateTime(long) reads that value as ticks.
                Navigation.PushAsync(new LinesStopSequencePage(lineCopy,
                    AppConfig.Instance.Lines_GeoObject_LineReqTypeFromEfa, new System.DateTime(_departure.PlannedDepartureTime * System.TimeSpan.TicksPerMillisecond)));
            };

            shortLineInfoGrid.GestureRecognizers.Add(showToLineTapGestureRecognizer);

            return shortLineInfoGrid;
        }
    }
}
