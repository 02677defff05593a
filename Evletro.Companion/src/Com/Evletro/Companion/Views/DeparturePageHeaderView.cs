using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views.Settings;
using Com.Evletro.Companion.Util;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>
    /// Header of a departure page: the departure point, the changed settings and the row of
    /// transport-mode filters, or the compact summary of them with an edit button. Each part is
    /// built by a virtual, in the order InitChangedSettingsView, CreateSummaryLayoutViews,
    /// GetDepartureHeaderView.
    /// </summary>
    public class DeparturePageHeaderView : ContentView
    {
        public static Type TEMPLATE_TYPE = typeof(DeparturePageHeaderView);

        public static DeparturePageHeaderView CreateInstance(DeparturePageType departurePageType, bool enableDepartureFilterLayout)
        {
            return (DeparturePageHeaderView)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { departurePageType, enableDepartureFilterLayout });
        }

        protected DeparturePageType _departurePageType;
        protected bool _enableDepartureFilterLayout;
        protected Label _departurePointLabel;
        protected Label _departurePoint;
        protected Label _dateTimeLabel;
        protected Label _dateTime;
        protected Label _changedSettingsLabel;
        protected Label _changedSettings;
        protected ContentView _editContainer;
        protected Grid _filterWrapperGrid;
        protected ContentView _activityIndicator;

        private OdvInputView _departurePointView;
        private readonly View _headerView;
        private readonly View _summaryView;

        protected ChangedSettingsView ChangedSettingsView { get; set; }

        protected WrapLayout DepartureFilterLayout { get; set; }

        /// <summary>
        /// The lines at the departure point, which the line filter page offers.
        /// </summary>
        protected List<Line> LinesList { get; set; } = new List<Line>();

        public DeparturePageHeaderView(DeparturePageType departurePageType, bool enableDepartureFilterLayout)
        {
            _departurePageType = departurePageType;
            _enableDepartureFilterLayout = enableDepartureFilterLayout;
            InitChangedSettingsView();
            CreateSummaryLayoutViews();
            _headerView = GetDepartureHeaderView();
            _summaryView = GetSummaryView();
            _summaryView.IsVisible = false;
            Content = new StackLayout { Spacing = 0, Children = { _headerView, _summaryView } };
        }

        protected virtual void InitChangedSettingsView()
        {
            ChangedSettingsView = new ChangedSettingsView { IgnoreEfaSettings = true };
            ChangedSettingsView.OnClick += ChangedSettingsView_OnClick;
        }

        protected virtual void CreateSummaryLayoutViews()
        {
            string changedSettings = ChangedSettingsView.GetChangedSettingsText(false, true);
            _departurePointLabel = new Label { Text = I18n.Get("OriginLabel") };
            _departurePoint = new Label { FontAttributes = FontAttributes.Bold };
            _dateTimeLabel = new Label { Text = I18n.Get("TripResultPage_DateTimeLabel") };
            _dateTime = new Label { Text = DateTimeHelper.GetDateString(DateTimeHelper.Now()), FontAttributes = FontAttributes.Bold };
            _changedSettingsLabel = new Label { Text = I18n.Get("ChangedSettings_LabelShort"), IsVisible = changedSettings != "" };
            _changedSettings = new Label { Text = changedSettings, FontAttributes = FontAttributes.Bold, IsVisible = changedSettings != "" };
            _editContainer = new ContentView { Content = new Image { Source = ImageHelper.GetImageSource("toolbar_edit"), WidthRequest = 30, HeightRequest = 30 } };
            var editTap = new TapGestureRecognizer();
            editTap.Tapped += Edit_Tapped;
            _editContainer.GestureRecognizers.Add(editTap);
        }

        protected virtual View GetDepartureHeaderView()
        {
            return new StackLayout { Children = { GetDeparturePointView(), GetFilterAndChangedSettingsView() } };
        }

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
            if (_filterWrapperGrid == null)
            {
                _filterWrapperGrid = new Grid();
                if (_enableDepartureFilterLayout)
                {
                    DepartureFilterLayout = new WrapLayout { Orientation = StackOrientation.Horizontal };
                    _activityIndicator = new ContentView { Content = GetAcitvityIndicatorView() };
                    _filterWrapperGrid.Children.Add(DepartureFilterLayout);
                    _filterWrapperGrid.Children.Add(_activityIndicator);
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
        /// The input of the departure point; every call returns the same view.
        /// </summary>
        protected View GetDeparturePointView()
        {
            if (_departurePointView == null)
            {
                _departurePointView = new OdvInputView { AutomationId = _departurePageType + ".OdvInput.Origin" };
                _departurePointView.Entry.Placeholder = I18n.Get("OriginLabel");
            }
            return _departurePointView;
        }

        protected bool HasDepartureMotFilter()
        {
            return CompanionAppConfig.Instance.Departures_MotFilters.Count > 0;
        }

        protected void ChangedSettingsView_OnClick(object sender, EventArgs e)
        {
            NavigationManager.Instance.PushAsync(new SettingsPage());
        }

        protected void Edit_Tapped(object sender, EventArgs e)
        {
            _summaryView.IsVisible = false;
            _headerView.IsVisible = true;
        }

        private View GetSummaryView()
        {
            var grid = new Grid();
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
            Grid.SetRowSpan(_editContainer, 3);
            return grid;
        }
    }
}
