using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Controller.Page;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// Search of a stop for the usage type of its controller: the stops matching the typed text
    /// are listed (before any search, the stops picked last); the chosen stop goes into the stop
    /// history and is left in the GlobalDataManager under the usage type, and the page closes.
    /// </summary>
    public class StopFinderPage : EvletroAnchorPage
    {
        protected StopFinderPageController _stopFinderPageController;
        protected SearchBar _searchBar;
        protected ListView _resultsView;

        public StopFinderPage(string usageType)
        {
            Title = I18n.Get("Title_StopFinder");
            _stopFinderPageController = new StopFinderPageController(usageType);
            _resultsView.ItemsSource = _stopFinderPageController.Odvs;
            _searchBar.SearchButtonPressed += (sender, e) => _stopFinderPageController.Search(_searchBar.Text);
        }

        protected override View CreatePageLayout()
        {
            _searchBar = new SearchBar { AutomationId = "StopFinderPage.SearchBar", Placeholder = I18n.Get("StopFinderPage_Placeholder") };
            var cell = new DataTemplate(typeof(TextCell));
            cell.SetBinding(TextCell.TextProperty, nameof(Odv.FullName));
            _resultsView = new ListView { ItemTemplate = cell };
            _resultsView.ItemTapped += (sender, e) => OnOdvSelected((Odv)e.Item);
            return new StackLayout { Children = { _searchBar, _resultsView } };
        }

        protected virtual void OnOdvSelected(Odv odv)
        {
            ProfileManager.Instance.AddOdvToHistory(odv);
            GlobalDataManager.Instance.SetGlobalValue(_stopFinderPageController.UsageType, odv);
            NavigationManager.Instance.PopAsync();
        }
    }
}
