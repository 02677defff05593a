/*
 * Shows the departures of a stop: SetDeparturePoint stores the origin in the
 * DeparturePageController, updates header and toolbar and starts a search. The controller reports
 * back through OnCommandTriggered, which on UPDATE refreshes the platform and line choices and the
 * header's mot filters before ShowDepartures fills the list through the mot filters and
 * DepartureLinePlatformFilter.Current. OnNavigatedTo reacts to where it returns from: a stop left
 * as a global value is applied, a return from settings searches again, other back navigation
 * refilters. A tapped departure pushes a DepartureDetailPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Controller.Page;
using Com.Evletro.Companion.Efa.Views.Settings;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Departures;
using Com.Evletro.Companion.Views;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The departures section: the departure header above the departures of the current origin,
    /// filtered by the header's mot filters and the line and platform filter; a tapped departure
    /// opens its detail.
    /// </summary>
    public class DepartureResultPage : EvletroAnchorPage, PageControllerListener
    {
        /// <summary>
        /// Static and writable so an app can set a subclass for CreateInstance to build; Activator
        /// needs that type to have a parameterless constructor and one taking an Odv and a bool, or
        /// it throws at runtime.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(DepartureResultPage);

        public static DepartureResultPage CreateInstance()
        {
            return (DepartureResultPage)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public static DepartureResultPage CreateInstance(Odv departurePoint, bool clearLinePlatformFilters)
        {
            return (DepartureResultPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { departurePoint, clearLinePlatformFilters });
        }

        /// <summary>
        /// Holds origin, departures, loading and failure state and the mot filters; the page reads
        /// them after each UPDATE command.
        /// </summary>
        protected DeparturePageController _departurePageController = new DeparturePageController();
        protected List<EvletroToolbarItem> _toolbarItems;
        protected DeparturePageHeaderView _headerView;
        protected ListView _departuresView;
        protected Label _messageLabel;

        public DepartureResultPage()
        {
            Title = I18n.Get("Title_Departures");
            // Registers the page so the controller's commands reach OnCommandTriggered.
            _departurePageController.ControllerListener = this;
            // With no origin yet, only the refresh item can appear.
            UpdateToolbar();
        }

        public DepartureResultPage(Odv departurePoint, bool clearLinePlatformFilters = true) : this()
        {
            SetDeparturePoint(departurePoint, clearLinePlatformFilters);
        }

        protected override View CreatePageLayout()
        {
            _headerView = DeparturePageHeaderView.CreateInstance(DeparturePageType.DepartureResultPage, true);
            // Changing a mot filter only refilters the departures already loaded; it starts no
            // search.
            _headerView.MotFilterChanged += (sender, e) => ShowDepartures();

            var cell = new DataTemplate(() =>
            {
                // Each cell is a two-row grid with columns of 60, 40, the remaining width and the
                // content's width: time over delay, line number, direction over note, platform.
                var grid = new Grid { Padding = new Thickness(12, 6), ColumnSpacing = 8 };
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 60 });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = 40 });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                // Grid.Children.Add takes column then row, so the delay sits below the time in
                // column 0.
                grid.Children.Add(Bound(nameof(DepartureViewModelSimple.TimeText)), 0, 0);
                grid.Children.Add(Bound(nameof(DepartureViewModelSimple.DelayText)), 0, 1);
                grid.Children.Add(Bound(nameof(DepartureViewModelSimple.LineNumber)), 1, 0);
                grid.Children.Add(Bound(nameof(DepartureViewModelSimple.Direction)), 2, 0);
                grid.Children.Add(Bound(nameof(DepartureViewModelSimple.NoteText)), 2, 1);
                grid.Children.Add(Bound(nameof(DepartureViewModelSimple.PlatformText)), 3, 0);
                return new ViewCell { View = grid };
            });
            // Uneven rows let each cell take the height of its two-row grid.
            _departuresView = new ListView { AutomationId = "DepartureResultPage.ListView.Departures", ItemTemplate = cell, HasUnevenRows = true };
            _departuresView.ItemTapped += (sender, e) =>
            {
                var departure = (DepartureViewModelSimple)e.Item;
                NavigationManager.Instance.PushAsync(new DepartureDetailPage(departure.Departure, departure));
            };
            // The header collapses once the list scrolls away from the top and expands again at
            // offset 0.
            _departuresView.Scrolled += (sender, e) => _headerView.SetCollapsed(e.ScrollY > 0);

            _messageLabel = new Label { AutomationId = "DepartureResultPage.Label.Message", Margin = new Thickness(12), IsVisible = false };
            var layout = new Grid { RowSpacing = 0 };
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            layout.Children.Add(_headerView, 0, 0);
            layout.Children.Add(_departuresView, 0, 1);
            // Shares row 1 with the list and lies over it when visible.
            layout.Children.Add(_messageLabel, 0, 1);
            return layout;
        }

        private static Label Bound(string property)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, property);
            return label;
        }

        /// <summary>
        /// Shows the departures of the point; the line and platform filter of another point is
        /// cleared unless told otherwise.
        /// </summary>
        public void SetDeparturePoint(Odv departurePoint, bool clearLinePlatformFilters = true)
        {
            // Removes the stored line and platform filter, so one chosen for another stop does not
            // apply here.
            if (clearLinePlatformFilters)
                GlobalDataManager.Instance.RemoveGlobalValue(DepartureLinePlatformFilter.KEY);
            _departurePageController.CurrentOrigin = departurePoint;
            _headerView.SetDeparturePoint(departurePoint);
            // Rebuilt after the origin changes, so the favourite item matches the new stop.
            UpdateToolbar();
            _departurePageController.Search();
        }

        /// <summary>
        /// Builds the toolbar items anew and shows them: refresh and favourite as the config says.
        /// </summary>
        protected virtual void UpdateToolbar()
        {
            _toolbarItems = new List<EvletroToolbarItem>();
            if (CompanionAppConfig.Instance.DeparturesAndTrips_ShowRefreshInToolbar)
            {
                var refresh = new EvletroToolbarItem(I18n.Get("Departures_Refresh"), ImageHelper.GetIconPath("toolbar_refresh"), _departurePageController.Search);
                refresh.SetAutomationProperties("DepartureResultPage.ActionMenuItemView.Refresh", I18n.Get("Departures_Refresh"));
                _toolbarItems.Add(refresh);
            }
            Odv origin = _departurePageController.CurrentOrigin;
            if (CompanionAppConfig.Instance.Departures_ShowFavouriteButtonInToolbar && origin != null)
            {
                // A favourite matches by Odv Id; favourites without an Odv never match.
                FavouriteOdv favourite = ProfileManager.Instance.GetFavouriteOdvs().FirstOrDefault(f => f.Odv?.Id == origin.Id);
                string text = I18n.Get(favourite == null ? "Departures_AddFavourite" : "Departures_RemoveFavourite");
                // The action captures this favourite value: it adds when none was found, removes
                // otherwise, then rebuilds the toolbar so text and icon switch, e.g. from
                // Departures_AddFavourite with toolbar_favourite to Departures_RemoveFavourite
                // with toolbar_favourite_active.
                var favouriteItem = new EvletroToolbarItem(text, ImageHelper.GetIconPath(favourite == null ? "toolbar_favourite" : "toolbar_favourite_active"), () =>
                {
                    if (favourite == null)
                        ProfileManager.Instance.AddFavouriteOdv(new FavouriteOdv { Name = origin.FullName, Odv = origin });
                    else
                        ProfileManager.Instance.RemoveFavouriteOdv(favourite);
                    UpdateToolbar();
                });
                favouriteItem.SetAutomationProperties("DepartureResultPage.ActionMenuItemView.Favourite", text);
                _toolbarItems.Add(favouriteItem);
            }
            ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }

        public void OnCommandTriggered(PageController source, EvletroCommand cmd)
        {
            // Only UPDATE commands change what is shown; others are ignored.
            if (cmd.CommandAction != EvletroCommandAction.UPDATE)
                return;
            var controller = _departurePageController;
            // Platform choices: each non-empty platform once, sorted.
            DepartureLinePlatformFilter.Current.Platforms = controller.Departures.Select(d => d.Platform).Where(p => !string.IsNullOrEmpty(p)).Distinct().OrderBy(p => p).ToList();
            // One line per GetLineKey, represented by the line of the first departure in that
            // group, in the order the departures list them.
            _headerView.LinesList = controller.Departures.GroupBy(d => DepartureLinePlatformFilter.GetLineKey(d.Line)).Select(g => g.First().Line).ToList();
            _headerView.SetMotFilters(controller.IsLoading, controller.MotFilters);
            ShowDepartures();
        }

        /// <summary>
        /// The departures that pass the filters, else the text why there are none.
        /// </summary>
        protected void ShowDepartures()
        {
            var controller = _departurePageController;
            var filter = DepartureLinePlatformFilter.Current;
            // Mot filters apply first, then the line and platform filter.
            var departures = DeparturePageController.FilterByMot(controller.Departures, controller.MotFilters).Where(filter.Accepts).ToList();
            _departuresView.ItemsSource = departures.Select(d => new DepartureViewModelSimple(d)).ToList();
            // The failure text wins over the no-results text; either shows only with an origin
            // set, outside loading and when no departure passes, so departures all removed by
            // filters also give the no-results text.
            _messageLabel.Text = I18n.Get(controller.HasFailed ? "Departures_Error" : "Departures_NoResults");
            _messageLabel.IsVisible = controller.CurrentOrigin != null && !controller.IsLoading && departures.Count == 0;
        }

        /// <summary>
        /// Takes the stop chosen on the stop finder; back from the settings it searches again,
        /// back from the filter page it filters again.
        /// </summary>
        public override void OnNavigatedTo(NavigationMode mode, Type previousPageType)
        {
            // A stop left under USAGETYPE_DEPARTURE takes precedence and is removed here, so it is
            // applied only once.
            if (GlobalDataManager.Instance.GetGlobalValue(DeparturePageController.USAGETYPE_DEPARTURE) is Odv odv)
            {
                GlobalDataManager.Instance.RemoveGlobalValue(DeparturePageController.USAGETYPE_DEPARTURE);
                SetDeparturePoint(odv);
            }
            else if (previousPageType == typeof(SettingsPage))
            {
                // The header takes over changed settings before the new search.
                _headerView.UpdateChangedSettings();
                _departurePageController.Search();
            }
            else if (mode == NavigationMode.Back)
            {
                // Any other return refilters the loaded departures without searching; a new
                // navigation with no stop waiting does nothing.
                ShowDepartures();
            }
        }
    }
}
