/*
 * Builds the header and the summary from one set of labels and then keeps both in sync.
 * CreateSummaryLayoutViews creates the summary labels, and GetSummaryView later places those same
 * objects. SetDeparturePoint and UpdateChangedSettings then rewrite their text in place. The
 * filter grid and the departure point input are created once and cached, so every later call
 * returns the same views. SetMotFilters rebuilds the filter views from view models it does not
 * own: a tap flips a model's IsActive and raises MotFilterChanged.
 */
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Controller.Page;
using Com.Evletro.Companion.Efa.Views.Departures;
using Com.Evletro.Companion.Efa.Views.Settings;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Departures;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>
    /// Header of a departure page: the departure point, the changed settings and the row of
    /// transport-mode filters, or the compact summary of them with an edit button. Each part is
    /// built by a virtual, in the order InitChangedSettingsView, CreateSummaryLayoutViews,
    /// GetDepartureHeaderView. The departure point field opens the stop finder; the page fills in the
    /// departure point, the mot filters and the lines.
    /// </summary>
    public class DeparturePageHeaderView : ContentView
    {
        /// <summary>
        /// The type CreateInstance builds. A subclass type set here needs a public constructor that
        /// takes a DeparturePageType and a bool, because Activator passes exactly those two
        /// arguments.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(DeparturePageHeaderView);

        public static DeparturePageHeaderView CreateInstance(DeparturePageType departurePageType, bool enableDepartureFilterLayout)
        {
            return (DeparturePageHeaderView)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { departurePageType, enableDepartureFilterLayout });
        }

        protected DeparturePageType _departurePageType;
        /// <summary>
        /// When false, GetFilterLayout leaves its grid empty and DepartureFilterLayout stays null,
        /// so SetMotFilters returns without doing anything.
        /// </summary>
        protected bool _enableDepartureFilterLayout;
        /// <summary>
        /// These summary labels are built by CreateSummaryLayoutViews and laid out by
        /// GetSummaryView. SetDeparturePoint rewrites _departurePoint and _dateTime, and
        /// UpdateChangedSettings rewrites the changed-settings pair.
        /// </summary>
        protected Label _departurePointLabel;
        protected Label _departurePoint;
        protected Label _dateTimeLabel;
        protected Label _dateTime;
        protected Label _changedSettingsLabel;
        protected Label _changedSettings;
        /// <summary>
        /// Holds the edit icon; a tap on it calls Edit_Tapped, which shows the full header again.
        /// </summary>
        protected ContentView _editContainer;
        /// <summary>
        /// Created on the first call to GetFilterLayout and returned on every later call.
        /// </summary>
        protected Grid _filterWrapperGrid;
        /// <summary>
        /// Wraps the spinner. SetMotFilters shows it while loading and hides the filter row
        /// meanwhile, then swaps the two back.
        /// </summary>
        protected ContentView _activityIndicator;

        /// <summary>
        /// Created lazily by GetDeparturePointView. SetDeparturePoint writes to its Entry without a
        /// null check, so an override of GetDepartureHeaderView has to call GetDeparturePointView.
        /// </summary>
        private OdvInputView _departurePointView;
        /// <summary>
        /// Only one of these two is visible at a time; SetCollapsed flips both together.
        /// </summary>
        private readonly View _headerView;
        private readonly View _summaryView;

        /// <summary>
        /// Set by InitChangedSettingsView and read by CreateSummaryLayoutViews,
        /// GetFilterAndChangedSettingsView and UpdateChangedSettings, so it has to exist before any
        /// of them run.
        /// </summary>
        protected ChangedSettingsView ChangedSettingsView { get; set; }

        /// <summary>
        /// Stays null unless the filter layout is enabled; SetMotFilters checks for this.
        /// </summary>
        protected WrapLayout DepartureFilterLayout { get; set; }

        /// <summary>
        /// The lines at the departure point, which the line filter page offers.
        /// </summary>
        public List<Line> LinesList { get; set; } = new List<Line>();

        /// <summary>
        /// A mot filter was switched on or off.
        /// </summary>
        public event EventHandler MotFilterChanged;

        public DeparturePageHeaderView(DeparturePageType departurePageType, bool enableDepartureFilterLayout)
        {
            _departurePageType = departurePageType;
            _enableDepartureFilterLayout = enableDepartureFilterLayout;
            // Runs first because CreateSummaryLayoutViews reads this view's text and the header
            // adds the view itself. These virtual calls run a subclass's overrides before that
            // subclass's constructor body, so an override sees only base state and field
            // initializers.
            InitChangedSettingsView();
            CreateSummaryLayoutViews();
            _headerView = GetDepartureHeaderView();
            // Built last because it places the labels CreateSummaryLayoutViews made. It starts
            // hidden, so the full header shows first.
            _summaryView = GetSummaryView();
            _summaryView.IsVisible = false;
            Content = new StackLayout { Spacing = 0, Children = { _headerView, _summaryView } };
            // GetFilterLayout left both the row and the spinner visible. This call with loading
            // false hides the spinner and leaves an empty, visible filter row.
            SetMotFilters(false, new List<DepartureMotFilterViewModel>());
        }

        public void SetDeparturePoint(Odv odv)
        {
            // A null odv clears both the input and the summary text. The date is reset to today on
            // each call and is not taken from odv.
            _departurePointView.Entry.Text = odv?.FullName;
            _departurePoint.Text = odv?.FullName;
            _dateTime.Text = DateTimeHelper.GetDateString(DateTimeHelper.Now());
        }

        /// <summary>
        /// The loading indicator while loading, else one DepartureFilterView a filter; nothing
        /// without mot filters in the config.
        /// </summary>
        public void SetMotFilters(bool loading, List<DepartureMotFilterViewModel> filters)
        {
            // Returns early when the layout is disabled (DepartureFilterLayout is null) or the
            // config has no mot filters. In that case the spinner keeps its current visibility.
            if (DepartureFilterLayout == null || !HasDepartureMotFilter())
                return;
            _activityIndicator.IsVisible = loading;
            DepartureFilterLayout.IsVisible = !loading;
            // Every call rebuilds all filter views, so the tap handlers of earlier calls go away
            // with the removed views.
            DepartureFilterLayout.Children.Clear();
            foreach (var filter in filters)
            {
                var filterView = DepartureFilterView.CreateInstance();
                filterView.BindingContext = filter;
                // For a filter with Mot 5 this sets the automation id
                // "DepartureResultPage.DepartureFilter.Mot5" and the text of "Settings_inclMOT_5"
                // as its description. Nothing is set when Content is null.
                filterView.Content?.SetAutomationProperties(_departurePageType + ".DepartureFilter.Mot" + filter.Mot, I18n.Get("Settings_inclMOT_" + filter.Mot));
                var tap = new TapGestureRecognizer();
                // A tap only flips the model's IsActive and raises MotFilterChanged; reloading or
                // refiltering the departures is up to the event's handlers.
                tap.Tapped += (sender, e) =>
                {
                    filter.IsActive = !filter.IsActive;
                    MotFilterChanged?.Invoke(this, EventArgs.Empty);
                };
                filterView.GestureRecognizers.Add(tap);
                DepartureFilterLayout.Children.Add(filterView);
            }
        }

        /// <summary>
        /// Reads the changed settings again.
        /// </summary>
        public void UpdateChangedSettings()
        {
            // The full view rebuilds its labelled text with its own IgnoreEfaSettings, while the
            // summary gets the bare list with EFA settings ignored.
            ChangedSettingsView.Update();
            _changedSettings.Text = ChangedSettingsView.GetChangedSettingsText(false, true);
            // The label and the value are shown together, and only when at least one setting
            // differs from its default, that is, when the text is not empty.
            _changedSettings.IsVisible = _changedSettingsLabel.IsVisible = _changedSettings.Text != "";
        }

        /// <summary>
        /// Shows the compact summary instead of the header (while the departures are scrolled).
        /// </summary>
        public void SetCollapsed(bool collapsed)
        {
            _headerView.IsVisible = !collapsed;
            _summaryView.IsVisible = collapsed;
        }

        protected virtual void InitChangedSettingsView()
        {
            // The ChangedSettingsView constructor has already built its text with false. Setting
            // IgnoreEfaSettings in the initializer calls Update, which rebuilds the text with
            // true.
            ChangedSettingsView = new ChangedSettingsView { IgnoreEfaSettings = true };
            ChangedSettingsView.OnClick += ChangedSettingsView_OnClick;
        }

        protected virtual void CreateSummaryLayoutViews()
        {
            // Read once here to fill the summary and decide its visibility; later changes arrive
            // through UpdateChangedSettings.
            string changedSettings = ChangedSettingsView.GetChangedSettingsText(false, true);
            _departurePointLabel = new Label { Text = I18n.Get("OriginLabel") };
            _departurePoint = new Label { FontAttributes = FontAttributes.Bold };
            _dateTimeLabel = new Label { Text = I18n.Get("TripResultPage_DateTimeLabel") };
            _dateTime = new Label { Text = DateTimeHelper.GetDateString(DateTimeHelper.Now()), FontAttributes = FontAttributes.Bold };
            _changedSettingsLabel = new Label { Text = I18n.Get("ChangedSettings_LabelShort"), IsVisible = changedSettings != "" };
            _changedSettings = new Label { Text = changedSettings, FontAttributes = FontAttributes.Bold, IsVisible = changedSettings != "" };
            // The edit image is the summary's only tappable part, and a tap on it expands the
            // header.
            _editContainer = new ContentView { Content = new Image { Source = ImageHelper.GetImageSource("toolbar_edit"), WidthRequest = 30, HeightRequest = 30 } };
            var editTap = new TapGestureRecognizer();
            editTap.Tapped += Edit_Tapped;
            _editContainer.GestureRecognizers.Add(editTap);
        }

        protected virtual View GetDepartureHeaderView()
        {
            return new StackLayout { Children = { GetDeparturePointView(), GetFilterAndChangedSettingsView() } };
        }

        /// <summary>
        /// With addChangedSettings false, only the filter layout is added and ChangedSettingsView
        /// stays out of this stack.
        /// </summary>
        protected virtual View GetFilterAndChangedSettingsView(bool addChangedSettings = true)
        {
            var layout = new StackLayout();
            if (addChangedSettings)
            {
                layout.Children.Add(ChangedSettingsView);
            }
            layout.Children.Add(GetFilterLayout());
            return layout;
        }

        /// <summary>
        /// The row of mode filters with the loading indicator over it, built once; an empty grid
        /// when the filter layout is off.
        /// </summary>
        protected virtual View GetFilterLayout()
        {
            // The grid has no row or column definitions, so the filter row and the spinner share
            // its single cell and lie on top of each other.
            if (_filterWrapperGrid == null)
            {
                _filterWrapperGrid = new Grid();
                if (_enableDepartureFilterLayout)
                {
                    DepartureFilterLayout = new WrapLayout { Orientation = StackOrientation.Horizontal };
                    _activityIndicator = new ContentView { Content = GetAcitvityIndicatorView() };
                    _filterWrapperGrid.Children.Add(DepartureFilterLayout);
                    _filterWrapperGrid.Children.Add(_activityIndicator);
                    // Both start visible only when the config has mot filters; the constructor's
                    // SetMotFilters then hides the spinner.
                    DepartureFilterLayout.IsVisible = _activityIndicator.IsVisible = HasDepartureMotFilter();
                }
            }
            return _filterWrapperGrid;
        }

        protected virtual View GetAcitvityIndicatorView()
        {
            return new ActivityIndicator { IsRunning = true, HeightRequest = 20, WidthRequest = 20 };
        }

        /// <summary>
        /// The input of the departure point; every call returns the same view. A tap opens the
        /// stop finder.
        /// </summary>
        protected View GetDeparturePointView()
        {
            if (_departurePointView == null)
            {
                // For the only page type this gives the automation id
                // "DepartureResultPage.OdvInput.Origin".
                _departurePointView = new OdvInputView { AutomationId = _departurePageType + ".OdvInput.Origin" };
                _departurePointView.Entry.Placeholder = I18n.Get("OriginLabel");
                // The entry takes no input itself, so a touch reaches the tap recognizer below and
                // opens the stop finder instead of the keyboard.
                _departurePointView.Entry.InputTransparent = true;
                var tap = new TapGestureRecognizer();
                // Each tap pushes a new StopFinderPage with the departure usage type.
                tap.Tapped += (sender, e) => NavigationManager.Instance.PushAsync(new StopFinderPage(DeparturePageController.USAGETYPE_DEPARTURE));
                _departurePointView.GestureRecognizers.Add(tap);
            }
            return _departurePointView;
        }

        protected bool HasDepartureMotFilter()
        {
            // Reads the config on every call; GetFilterLayout and SetMotFilters both depend on the
            // result.
            return CompanionAppConfig.Instance.Departures_MotFilters.Count > 0;
        }

        protected void ChangedSettingsView_OnClick(object sender, EventArgs e)
        {
            NavigationManager.Instance.PushAsync(new SettingsPage());
        }

        protected void Edit_Tapped(object sender, EventArgs e)
        {
            // Only expands the header; collapsing it again is done by outside calls to
            // SetCollapsed.
            SetCollapsed(false);
        }

        private View GetSummaryView()
        {
            var grid = new Grid();
            // Columns are the caption (auto), the value (takes the remaining width) and the edit
            // icon (auto). Rows 0 to 2 are implied by the children's row indices.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.Children.Add(_departurePointLabel, 0, 0);
            grid.Children.Add(_departurePoint, 1, 0);
            grid.Children.Add(_dateTimeLabel, 0, 1);
            grid.Children.Add(_dateTime, 1, 1);
            grid.Children.Add(_changedSettingsLabel, 0, 2);
            grid.Children.Add(_changedSettings, 1, 2);
            grid.Children.Add(_editContainer, 2, 0);
            // The edit icon sits in the last column and spans all three rows.
            Grid.SetRowSpan(_editContainer, 3);
            return grid;
        }
    }
}
