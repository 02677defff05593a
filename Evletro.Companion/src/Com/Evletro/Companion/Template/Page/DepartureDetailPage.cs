/*
 * Shows a tapped departure as its DepartureDetailHeaderView, built from the departure and its view
 * model, inside a ContentView that scrolls.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Companion.Efa.Views.Departures;
using Com.Evletro.Companion.ViewModels.Departures;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// A tapped departure: its DepartureDetailHeaderView.
    /// </summary>
    public class DepartureDetailPage : EvletroAnchorPage
    {
        /// <summary>
        /// Created in CreatePageLayout; the constructor puts the header view into it.
        /// </summary>
        private ContentView _content;

        public DepartureDetailPage(Departure departure, DepartureViewModelSimple departureViewModel)
        {
            Title = I18n.Get("Title_DepartureDetail");
            _content.Content = DepartureDetailHeaderView.CreateInstance(departure, departureViewModel);
        }

        protected override View CreatePageLayout()
        {
            _content = new ContentView();
            return new ScrollView { Content = _content };
        }
    }
}
