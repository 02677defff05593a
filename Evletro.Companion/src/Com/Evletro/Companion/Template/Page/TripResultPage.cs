/*
 * Runs the trip search section. Origin, via and destination labels each push a StopFinderPage with
 * their usage type; the chosen stop is picked up in OnNavigatedTo through TakeChosenOdvs, which
 * refreshes the labels and the history. Search joins the picked date and time into the controller
 * and, when the controller accepts the search, redraws the history and shows a wait indicator. The
 * controller reports back through OnCommandTriggered, which hides the indicator and either fills
 * the trip list or shows a snackbar. Tapping a history entry copies its origin and destination
 * into the controller; tapping a trip pushes its detail page.
 */
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Controller.Page;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Trips;
using Com.Evletro.Companion.Views;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The trips section: origin, destination and (in the options) a via chosen on the stop
    /// finder, date and time, the search, the searches made last (a tap takes their origin and
    /// destination), and the trips found; a trip opens its detail.
    /// </summary>
    public class TripResultPage : EvletroAnchorPage, PageControllerListener
    {
        /// <summary>
        /// A derived app can assign its own subclass here, and CreateInstance then builds that
        /// type; it needs a public parameterless constructor.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(TripResultPage);

        public static TripResultPage CreateInstance()
        {
            return (TripResultPage)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        protected List<EvletroToolbarItem> _toolbarItems;

        private TripResultOptionView _optionView;
        private Label _originLabel, _viaLabel, _destinationLabel;
        private DatePicker _datePicker;
        private TimePicker _timePicker;
        private ListView _tripsView;
        private StackLayout _historyLayout;

        /// <summary>
        /// Made with the page and never replaced, so every label, search and listener call goes to
        /// this one controller.
        /// </summary>
        protected TripPageController TripPageController { get; } = new TripPageController();

        public TripResultPage()
        {
            Title = I18n.Get("Title_Trips");
            // Set before anything else so the controller's later commands reach this page.
            TripPageController.ControllerListener = this;
            // Writes to labels CreatePageLayout built, so it relies on that having run already.
            UpdateOdvLabels();
            UpdateToolbar();
        }

        protected override View CreatePageLayout()
        {
            _optionView = TripResultOptionView.CreateInstance();
            _originLabel = OdvLabel("TripResultPage.Origin", TripPageController.USAGETYPE_TRIP_ORIGIN);
            _viaLabel = OdvLabel("TripResultPage.Via", TripPageController.USAGETYPE_TRIP_VIA);
            _destinationLabel = OdvLabel("TripResultPage.Destination", TripPageController.USAGETYPE_TRIP_DESTINATION);
            // With the default of 0 via points the via label is built but never added, so the via
            // can only be shown when the config allows at least one.
            if (CompanionAppConfig.Instance.TripCalculation_NumberOfAllowedViaPoints > 0)
                _optionView.OptionsLayout.Children.Add(_viaLabel);
            _datePicker = new DatePicker { AutomationId = "TripResultPage.DatePicker", Date = DateTime.Today };
            // Seconds are set to 0, so a search made at 14:35:48 asks for 14:35.
            _timePicker = new TimePicker { AutomationId = "TripResultPage.TimePicker", Time = new TimeSpan(DateTime.Now.Hour, DateTime.Now.Minute, 0) };
            var searchButton = new Button { AutomationId = "TripResultPage.Search", Text = I18n.Get("TripResultPage_Search") };
            searchButton.Clicked += (sender, e) => Search();
            _historyLayout = new StackLayout();
            _tripsView = new ListView { HasUnevenRows = true, ItemTemplate = new DataTemplate(() => new TripViewCell()) };
            _tripsView.ItemTapped += (sender, e) => NavigationManager.Instance.PushAsync(new TripDetailPage((TripViewModel)e.Item, TripPageController.TripViewModels));
            return new StackLayout
            {
                Children =
                {
                    _originLabel, _destinationLabel, _optionView,
                    new Label { Text = I18n.Get("TripResultPage_DateTimeLabel") },
                    new StackLayout { Orientation = StackOrientation.Horizontal, Children = { _datePicker, _timePicker } },
                    searchButton, _historyLayout, _tripsView
                }
            };
        }

        private Label OdvLabel(string automationId, string usageType)
        {
            var label = new Label { AutomationId = automationId, Margin = new Thickness(12, 6) };
            var tap = new TapGestureRecognizer();
            // The usage type tells the stop finder under which key to leave the chosen stop, which
            // OnNavigatedTo then reads back.
            tap.Tapped += (sender, e) => NavigationManager.Instance.PushAsync(new StopFinderPage(usageType));
            label.GestureRecognizers.Add(tap);
            return label;
        }

        private void UpdateOdvLabels()
        {
            string choose = I18n.Get("TripResultPage_ChooseStop");
            // A missing stop shows the localized "choose" text instead of a name, e.g. "Origin: "
            // followed by that text.
            _originLabel.Text = I18n.Get("OriginLabel") + ": " + (TripPageController.CurrentOrigin?.FullName ?? choose);
            _viaLabel.Text = I18n.Get("ViaLabel") + ": " + (TripPageController.CurrentVia?.FullName ?? choose);
            _destinationLabel.Text = I18n.Get("DestinationLabel") + ": " + (TripPageController.CurrentDestination?.FullName ?? choose);
            // The options view counts as selected exactly when a via is set.
            _optionView.IsSelected = TripPageController.CurrentVia != null;
        }

        private void ShowHistory()
        {
            // Clearing first keeps repeated calls from stacking duplicate rows.
            _historyLayout.Children.Clear();
            foreach (var trip in ProfileManager.Instance.GetTripHistory())
            {
                var label = new Label { Text = trip.Origin.FullName + " → " + trip.Destination.FullName, Margin = new Thickness(12, 6) };
                var tap = new TapGestureRecognizer();
                // Each handler captures its own trip, so a tap fills in the origin and destination
                // of the row tapped; the via is left as it is.
                tap.Tapped += (sender, e) =>
                {
                    TripPageController.CurrentOrigin = trip.Origin;
                    TripPageController.CurrentDestination = trip.Destination;
                    UpdateOdvLabels();
                };
                label.GestureRecognizers.Add(tap);
                _historyLayout.Children.Add(label);
            }
        }

        private void Search()
        {
            // The picker date is at 00:00, so adding a time of 14:35 gives 14:35 on that day.
            TripPageController.DateTime = _datePicker.Date + _timePicker.Time;
            // When the controller refuses the search nothing is shown, and no wait indicator is
            // left to hide.
            if (TripPageController.Search())
            {
                ShowHistory();
                ShowPleaseWait();
            }
        }

        public override void OnNavigatedTo(NavigationMode mode, Type previousPageType)
        {
            base.OnNavigatedTo(mode, previousPageType);
            // Taking the chosen stops must come before the label update, or the labels would show
            // the stops from before the finder was opened.
            TripPageController.TakeChosenOdvs();
            UpdateOdvLabels();
            ShowHistory();
        }

        public void OnCommandTriggered(PageController source, EvletroCommand cmd)
        {
            // Hidden for every command, so any reply from the controller ends the wait, including
            // one that is neither an update nor a snackbar.
            HidePleaseWait();
            if (cmd.CommandAction == EvletroCommandAction.UPDATE)
                _tripsView.ItemsSource = TripPageController.TripViewModels;
            else if (cmd.CommandAction == EvletroCommandAction.SHOW_SNACKBAR)
                SetSnackbar((string)cmd.GetParameter(EvletroCommandParameter.MESSAGE), EvletroSnackbar.SnackbarDuration.LENGTH_LONG);
        }

        /// <summary>
        /// Builds the toolbar items anew and shows them.
        /// </summary>
        protected virtual void UpdateToolbar()
        {
            // The list stays empty here; a subclass override adds its items and then shows them
            // the same way.
            _toolbarItems = new List<EvletroToolbarItem>();
            ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }

        /// <summary>
        /// A trip row: times, duration and changes, the lines, and the ticket info of the
        /// ticketing customizer (a tap on it opens the trip's tickets).
        /// </summary>
        private class TripViewCell : ViewCell
        {
            protected override void OnBindingContextChanged()
            {
                base.OnBindingContextChanged();
                // A recycled or cleared cell can get a context that is not a trip; it then keeps
                // its old view.
                if (!(BindingContext is TripViewModel viewModel))
                    return;
                var config = CompanionAppConfig.Instance;
                var tripLayout = new StackLayout { HorizontalOptions = LayoutOptions.FillAndExpand, Children = { new Label { Text = viewModel.TimesText }, new Label { Text = viewModel.SummaryText } } };
                tripLayout.Children.Add(config.TripViewCustomiser.GetMotLayout(viewModel.Trip, config.TripView_ShowMotSeperator));
                if (!string.IsNullOrEmpty(viewModel.TripImpossibleAlternativeHint))
                    tripLayout.Children.Add(new Label { Text = viewModel.TripImpossibleAlternativeHint });
                var row = new StackLayout { Orientation = StackOrientation.Horizontal, Padding = new Thickness(12, 6), Children = { tripLayout } };
                // A null from the customizer means the row has no ticket column.
                Layout<View> ticketInfo = config.Ticketing_Customizer.GetTicketInfoForTripOverview(viewModel.Trip, viewModel.TicketButtonClickedCommand);
                if (ticketInfo != null)
                    row.Children.Add(ticketInfo);
                View = row;
            }
        }
    }
}
