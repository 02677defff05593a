/*
 * Backs a screen that sets up a push subscription for one target, chosen by the mode given to the
 * constructor: a line, a stop, a connection between two stops, or a planned trip. The selection
 * properties take the user's picks, and the day switches plus the FromTime/ToTime window become a
 * time filter. The save command registers with InfoCenterController if needed, then turns the
 * selection into a Push object and subscribes it. In connection mode, setting both stops starts a
 * JourneyRequest with this object as listener, and saving stays disabled until OnResponseReceived
 * stores the journeys that become the subscription's legs. The selected-object and day-list views
 * are rebuilt in code on every property read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Controller.Page;
using Com.Evletro.Companion.Efa.Views.Trips;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.InfoCenter.Http.Journey;
using Com.Evletro.InfoCenter.PageControllers;
using Com.Evletro.Push;
using global::Evletro.InfoCenter.Util;
using Newtonsoft.Json;
using Xamarin.Essentials;
using Xamarin.Forms;
using Switch = Xamarin.Forms.Switch;
using Line = Com.Evletro.Common.Efa.Basic.Line;

namespace Com.Evletro.InfoCenter.ViewModels
{
    /// <summary>
    /// View model for the subscription detail screen; it also listens for the journey lookup it
    /// starts itself, via IHttpListener.
    /// </summary>
    public class InfoCenterDetailMainViewModel : ViewModel, IHttpListener
    {
        /// <summary>
        /// Stay true until a non-null pick is made, and no setter turns them back on, so assigning
        /// null later leaves the prompt hidden.
        /// </summary>
        public bool FirstSelectionLabelVisibility { get; set; } = true;
        public bool SecondSelectionLabelVisibility { get; set; } = true;

        #region Selection End
        /// <summary>
        /// Filled by GetSingleDaySwitch in creation order, so index 0 holds day 1 and index 6 holds
        /// day 7, whatever the on-screen order; GetBitmaskForDays reads it by that index.
        /// </summary>
        private List<Switch> _daySwitchList;
        private int _defaultPadding = 20;

        private Odv _selectedOrigin;
        private Odv _selectedDestianation;
        private Line _selectedLine;
        private Trip _selectedTrip;
        #endregion

        /// <summary>
        /// Set once in the constructor; every mode-dependent getter, command and save path below
        /// branches on it, with Stops handled as the fallback case in most of them.
        /// </summary>
        public InfoCenterPageController.InfoCenterListMode SelectionMode;

        #region Public Properties
        #region Selection
        public Trip SelectedTrip
        {
            get { return _selectedTrip; }
            // Unlike the stop setters, a trip pick starts no journey request, because the trip
            // already carries its own partial trips and times.
            set
            {
                _selectedTrip = value;
                if (value != null)
                {
                    FirstSelectionLabelVisibility = false;

                    NotifyContentChanged();
                }
            }
        }

        public Odv SelectedOriginStop
        {
            get { return _selectedOrigin; }
            // Assigning null only stores it: the prompt flag, the journey check and the change
            // notification run for non-null values only, so Init's null assignments have no side
            // effects.
            set
            {
                _selectedOrigin = value;
                if (value != null)
                {
                    FirstSelectionLabelVisibility = false;

                    // Runs before NotifyContentChanged, so a completed stop pair has already
                    // cleared Journeys and started the lookup when the view re-reads state.
                    CheckForJourneyRequest();

                    NotifyContentChanged();
                }
            }
        }

        public Odv SelectedDestinationStop
        {
            get { return _selectedDestianation; }
            set
            {
                _selectedDestianation = value;
                if (value != null)
                {
                    SecondSelectionLabelVisibility = false;

                    CheckForJourneyRequest();

                    NotifyContentChanged();
                }
            }
        }

        public Line SelectedLine
        {
            get { return _selectedLine; }
            set
            {
                // Both prompt flags are cleared, so in Lines mode the second prompt, which is
                // otherwise shown by default, is hidden too.
                _selectedLine = value;
                if (value != null)
                {
                    FirstSelectionLabelVisibility = false;
                    SecondSelectionLabelVisibility = false;

                    NotifyContentChanged();
                }
            }
        }

        public string SelectionLabelTitle
        {
            get
            {
                // Lines, Connections and Trips get their own header, and any other mode, which
                // here means Stops, falls through to the stop header.
                if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Lines)
                {
                    return I18n.Get("InfoCenterDetailPage_Header_Line");
                }

                if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
                {
                    return I18n.Get("InfoCenterDetailPage_Header_Connection");
                }

                if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Trips)
                {
                    return I18n.Get("InfoCenterDetailPage_Header_Trip");
                }

                return I18n.Get("InfoCenterDetailPage_Header_Stop");
            }
        }

        public bool SecondSelectionButtonVisibility
        {
            get
            {
                return SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections;
            }
        }

        public string FirstSelectionLabelText
        {
            get
            {
                if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Lines)
                {
                    return I18n.Get("InfoCenterDetailPage_SelectLine");
                }

                if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
                {
                    return I18n.Get("InfoCenterDetailPage_SelectConnection_Origin");
                }

                if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Trips)
                {
                    return I18n.Get("InfoCenterDetailPage_SelectTrip");
                }

                return I18n.Get("InfoCenterDetailPage_SelectStop");
            }
        }

        public string SecondSelectionLabelText
        {
            get
            {
                // Only connection mode has a second pick; in other modes this text is empty, and
                // the second button is hidden by SecondSelectionButtonVisibility.
                if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
                {
                    return I18n.Get("InfoCenterDetailPage_SelectConnection_Destination");
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Each read builds a new layout from the current selection, so it must be read again after
        /// a selection change to show it.
        /// </summary>
        public Layout FirstSelectedObjectView
        {
            get
            {
                return GetFirstSelectedObjectView();
            }
        }

        public Layout SecondSelectedObjectView
        {
            get
            {
                // The second slot only ever shows the destination stop; with no destination it is
                // an empty Grid.
                return GetSelectedStopView(SelectedDestinationStop);
            }
        }
        #endregion

        #region Days and times
        /// <summary>
        /// Each read rebuilds all seven switches, all on, and replaces _daySwitchList, so toggles
        /// made on an earlier instance no longer reach the day bitmask.
        /// </summary>
        public View DaysListView
        {
            get
            {
                return GetDaysListView();
            }
        }

        public bool TimeSelectionVisibility
        {
            get
            {
                // Trip mode hides the time window because SaveSelectedTrip takes the times from
                // the trip, not from FromTime/ToTime.
                return SelectionMode != InfoCenterPageController.InfoCenterListMode.Trips;
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// Default to 00:00 and 23:59 in Init. Setting them starts no new journey lookup:
        /// CheckForJourneyRequest reads them only when a stop is set.
        /// </summary>
        public TimeSpan FromTime { get; set; }
        public TimeSpan ToTime { get; set; }

        public ICommand SaveCommand { get; private set; }

        public double SaveButtonOpacity
        {
            get
            {
                // Calls the can-execute check directly with null, so the faded 0.3 state mirrors
                // exactly the per-mode rules in CanExecuteSaveCommand.
                if (!CanExecuteSaveCommand(null))
                    return 0.3;

                return 1.0;
            }
        }

        public ICommand FirstStartSelectionCommand { get; private set; }

        public ICommand SecondStartSelectionCommand { get; private set; }
        #endregion

        #region Journey
        /// <summary>
        /// Null until a lookup answers and reset to null whenever a new lookup starts; in
        /// connection mode, saving needs it to be non-empty.
        /// </summary>
        public List<Http.Journey.Journey> Journeys { get; private set; }
        #endregion
        #endregion

        public InfoCenterDetailMainViewModel(ViewModelListener listener, InfoCenterPageController.InfoCenterListMode mode)
        {
            // A null listener leaves the base ViewModelListener as it was, and ShowSnackbarError
            // then does nothing.
            if (listener != null)
                ViewModelListener = listener;

            SelectionMode = mode;

            // Only the save command gets a can-execute delegate; the two selection commands can
            // always run.
            SaveCommand = new Command(ExecuteSaveCommand, CanExecuteSaveCommand);
            FirstStartSelectionCommand = new Command(ExecuteFirstStartSelectionCommand);
            SecondStartSelectionCommand = new Command(ExecuteSecondStartSelectionCommand);

            // Runs after SelectionMode is set, because Init reads the mode for the second prompt
            // flag.
            Init();
        }

        /// <summary>
        /// Picks where the first pick is made: the line list in selection mode, the stop finder
        /// under a usage key per mode, or, for trips, the app's trips section. PushAsync is not
        /// awaited.
        /// </summary>
        private void ExecuteFirstStartSelectionCommand(object obj)
        {
            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Lines)
            {
                NavigationManager.Instance.PushAsync(new LinesPage(LinesPage.LinePageMode.SELECTION));
            }
            else if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Stops)
            {
                NavigationManager.Instance.PushAsync(new StopFinderPage(StopFinderPageController.USAGETYPE_NOTIFICATION));
            }
            else if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
            {
                NavigationManager.Instance.PushAsync(new StopFinderPage(StopFinderPageController.USAGETYPE_NOTIFICATION_ORIGIN));
            }
            else
            {
                NavigationManager.Instance.SwitchToSection(AppConfig.SidebarMenuEntry.TRIPS);
            }
        }

        private void ExecuteSecondStartSelectionCommand(object obj)
        {
            // Does nothing outside connection mode, where the second button is hidden anyway.
            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
            {
                NavigationManager.Instance.PushAsync(new StopFinderPage(StopFinderPageController.USAGETYPE_NOTIFICATION_DESTINATION));
            }
        }

        private void Init()
        {
            // The default window covers the whole day, 00:00 to 23:59, which encodes as 0 and 2359
            // in the HHmm filters.
            FromTime = new TimeSpan(0, 0, 0);
            ToTime = new TimeSpan(23, 59, 0);

            // Clears anything stored under the three stop-finder usage keys used by the selection
            // commands, so a value left from an earlier visit is not read into this screen.
            GlobalDataManager.Instance.RemoveGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION);
            GlobalDataManager.Instance.RemoveGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION_ORIGIN);
            GlobalDataManager.Instance.RemoveGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION_DESTINATION);

            FirstSelectionLabelVisibility = true;
            // SecondSelectionLabelVisibility already starts true from its initializer, so this
            // only repeats it for connection mode.
            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
            {
                SecondSelectionLabelVisibility = true;
            }

            // These null assignments only clear the fields, since the setters skip all side
            // effects for null; SelectedTrip is not reset here.
            SelectedLine = null;
            SelectedOriginStop = null;
            SelectedDestinationStop = null;

            NotifyContentChanged();
        }

        private void ExecuteSaveCommand(object obj)
        {
            // The network check runs before the busy indicator is shown, so an offline tap needs
            // no HidePleaseWait.
            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                ShowSnackbarError(I18n.Get("InfoCenter_Error_NoNetwork"));
                return;
            }

            ShowPleaseWait();

            // Each save method is async void: this returns at its first await, and the save hides
            // the busy indicator itself on both success and failure.
            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
            {
                SaveSelectedConnection();
            }
            else if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Lines)
            {
                SaveSelectedLine();
            }
            else if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Stops)
            {
                SaveSelectedStop();
            }
            else if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Trips)
            {
                SaveSelectedTrip();
            }
        }

        /// <summary>
        /// Connection subscription: the origin and destination become SimpleOdv endpoints with push
        /// keys, each journey becomes one leg listing its stops in order, and the window and day
        /// switches supply the single time filter. On success the page is popped; any exception
        /// shows the generic error.
        /// </summary>
        private async void SaveSelectedConnection()
        {
            try
            {
                // Registration comes first so that the subscribe call below never runs
                // unregistered; a failure here lands in the catch.
                await EnsureRegistration();

                var originStop = new SimpleOdv(PushKeyHelper.GetStopPushKey(SelectedOriginStop), SelectedOriginStop.FullName, OdvTypeHelper.GetOdvType(SelectedOriginStop));
                var destinationStop = new SimpleOdv(PushKeyHelper.GetStopPushKey(SelectedDestinationStop), SelectedDestinationStop.FullName, OdvTypeHelper.GetOdvType(SelectedDestinationStop));
                var name = $"{SelectedOriginStop.FullName} - {SelectedDestinationStop.FullName}";
                var legs = new List<Leg>();

                // Journeys is non-null here only because CanExecuteSaveCommand requires a
                // non-empty list in connection mode before this can run.
                foreach (var journey in Journeys)
                {
                    var stops = new List<SimpleOdv>();

                    foreach (var stop in journey.Stops)
                    {
                        var pushStop = new SimpleOdv(PushKeyHelper.GetStopPushKey(stop), stop.FullName, OdvTypeHelper.GetOdvType(stop));
                        stops.Add(pushStop);
                    }

                    var leg = new Leg(journey.Line.DestinationText, journey.Line.MotTypeOrCode, journey.Line.Number, PushKeyHelper.GetLinePushKeyForTripLeg(journey.Line), stops.ToArray());

                    legs.Add(leg);
                }

                var connection = new ConnectionOrTrip(originStop, destinationStop, PushKeyHelper.GetConnectionPushKey(), name, legs.ToArray(), GetTimeFilters(), null, null);

                await InfoCenterController.Instance.SubscribeConnection(connection);

                HidePleaseWait();

                await NavigationManager.Instance.PopAsync();
            }
            catch
            {
                HidePleaseWait();
                ShowSnackbarError(I18n.Get("InfoCenter_Error_Unknown"));
            }
        }

        private void CheckForJourneyRequest()
        {
            // A journey lookup starts only once both stops are set; whichever setter runs second
            // triggers it. Setting either stop again starts another request, and the journeys of
            // the earlier stops are dropped until it answers.
            if (SelectedOriginStop != null && SelectedDestinationStop != null)
            {
                // Clearing Journeys first disables saving in connection mode until this lookup
                // answers, so a save cannot use journeys from the previous stop pair.
                Journeys = null;
                ShowPleaseWait();

                // Times are packed as HHmm integers, and the span is a difference of those
                // integers, not minutes. Example: 06:30 to 23:59 gives start 630 and span 2359 -
                // 630 = 1729; the default window gives 0 and 2359. A ToTime earlier than FromTime
                // makes the span negative.
                var start = (FromTime.Hours * 100) + FromTime.Minutes;
                var span = (ToTime.Hours * 100) + ToTime.Minutes - start;

                // This object is passed as the listener, so the result comes back through
                // OnResponseReceived or OnAborted, which also hide the busy indicator shown above.
                var req = new JourneyRequest(SelectedOriginStop, SelectedDestinationStop, start, span, this);
                req.Start();
            }
        }

        private async void SaveSelectedLine()
        {
            try
            {
                await EnsureRegistration();

                // The line subscription is keyed by the line's push key and named by
                // SelectedLine.Name, with the shared time filter from GetTimeFilters.
                var line = new Com.Evletro.Push.Line(PushKeyHelper.GetLinePushKey(SelectedLine), SelectedLine.Name, GetTimeFilters());

                await InfoCenterController.Instance.SubscribeToLine(line);

                HidePleaseWait();

                await NavigationManager.Instance.PopAsync();
            }
            catch
            {
                HidePleaseWait();
                ShowSnackbarError(I18n.Get("InfoCenter_Error_Unknown"));
            }
        }

        private async void SaveSelectedStop()
        {
            try
            {
                await EnsureRegistration();

                // Stop mode keeps its single pick in SelectedOriginStop, the same field that
                // CanExecuteSaveCommand checks by default.
                var stop = new Com.Evletro.Push.Stop(PushKeyHelper.GetStopPushKey(SelectedOriginStop), SelectedOriginStop.FullName, GetTimeFilters());

                await InfoCenterController.Instance.SubscribeToStop(stop);

                HidePleaseWait();

                await NavigationManager.Instance.PopAsync();
            }
            catch
            {
                HidePleaseWait();
                ShowSnackbarError(I18n.Get("InfoCenter_Error_Unknown"));
            }
        }

        private async void SaveSelectedTrip()
        {
            try
            {
                await EnsureRegistration();

                var originStop = new SimpleOdv(PushKeyHelper.GetStopPushKey(SelectedTrip.Origin), SelectedTrip.Origin.FullName, OdvTypeHelper.GetOdvType(SelectedTrip.Origin));
                var destinationStop = new SimpleOdv(PushKeyHelper.GetStopPushKey(SelectedTrip.Destination), SelectedTrip.Destination.FullName, OdvTypeHelper.GetOdvType(SelectedTrip.Destination));
                var name = $"{SelectedTrip.Origin.FullName} - {SelectedTrip.Destination.FullName}";
                var legs = new List<Leg>();

                // Only partial trips flagged as public transport become legs, so other segments of
                // the trip are left out of the subscription.
                foreach (PartialTrip partialTrip in SelectedTrip.PartialTrips)
                {
                    if (partialTrip.IsPublicTransport)
                    {
                        var stops = new List<SimpleOdv>();

                        foreach (Odv stop in partialTrip.PassedStops)
                        {
                            var pushStop = new SimpleOdv(PushKeyHelper.GetStopPushKey(stop), stop.FullName, OdvTypeHelper.GetOdvType(stop));
                            stops.Add(pushStop);
                        }

                        var leg = new Leg(partialTrip.Line.DestinationText, partialTrip.Line.MotTypeOrCode, partialTrip.Line.Number, PushKeyHelper.GetLinePushKeyForTripLeg(partialTrip.Line), stops.ToArray());

                        legs.Add(leg);
                    }
                }

                // The trip filter uses the trip's planned departure and arrival as HHmm integers,
                // e.g. 08:05 parses to 805. The day mask still comes from the switches, and the
                // filter expires at the arrival, in seconds since the Unix epoch.
                var timeFilters = new[]
                {
                    new TimeFilter(int.Parse(DateTimeHelper.GetTimeString(SelectedTrip.PlannedDepartureStamp, "HHmm")),int.Parse(DateTimeHelper.GetTimeString(SelectedTrip.PlannedArrivalStamp, "HHmm")), GetBitmaskForDays(), 4, (SelectedTrip.PlannedArrivalStamp * TimeSpan.TicksPerMillisecond - DateTime.UnixEpoch.Ticks) / TimeSpan.TicksPerSecond)
                };

                // Uses the trip's own push key, where a connection uses GetConnectionPushKey with
                // no arguments, and passes the trip-time filter built above instead of
                // GetTimeFilters.
                var connection = new ConnectionOrTrip(originStop, destinationStop, PushKeyHelper.GetTripPushKey(SelectedTrip), name, legs.ToArray(), timeFilters, null, null);

                await InfoCenterController.Instance.SubscribeToTrip(connection);

                HidePleaseWait();

                await NavigationManager.Instance.PopAsync();
            }
            catch (Exception e)
            {
                // Unlike the other save paths, this one logs the exception before the generic
                // error is shown.
                EvletroLogger.e(e);
                HidePleaseWait();
                ShowSnackbarError(I18n.Get("InfoCenter_Error_Unknown"));
            }
        }

        protected void ShowSnackbarError(string errorMessage)
        {
            // Errors are only shown through the listener as a SHOW_SNACKBAR command carrying the
            // message; without a listener they are dropped.
            if (ViewModelListener != null)
            {
                var command = new EvletroCommand(EvletroCommandAction.SHOW_SNACKBAR);
                command.SetParameter(EvletroCommandParameter.MESSAGE, errorMessage);

                ViewModelListener.OnCommandTriggered(this, command);
            }
        }


        /// <summary>
        /// The argument is ignored. Connection mode also needs a non-empty journey result, so the
        /// button stays disabled while a lookup runs or after one returns no journeys.
        /// </summary>
        private bool CanExecuteSaveCommand(object arg)
        {
            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Lines)
            {
                return SelectedLine != null;
            }

            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
            {
                return SelectedOriginStop != null && SelectedDestinationStop != null && Journeys != null && Journeys.Count > 0;
            }
            
            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Trips)
            {
                return SelectedTrip != null;
            }

            // The fallback covers Stops and any mode not named above.
            return SelectedOriginStop != null;
        }


        #region Views
        /// <summary>
        /// The branches match those of FirstSelectionLabelText: line badge, origin stop, trip
        /// overview, or the stop for stop mode.
        /// </summary>
        private Layout GetFirstSelectedObjectView()
        {
            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Lines)
                return GetSelectedLineView();

            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Connections)
                return GetSelectedStopView(SelectedOriginStop);

            if (SelectionMode == InfoCenterPageController.InfoCenterListMode.Trips)
                return GetSelectedTripView();

            return GetSelectedStopView(SelectedOriginStop);
        }

        private Layout GetSelectedLineView()
        {
            Grid view = new Grid();

            // With no line the Grid is returned empty, which keeps the bound slot valid before any
            // pick.
            if (SelectedLine != null)
            {
                view.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                view.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                view.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

                var image = new Image
                {
                    HeightRequest = 20,
                    Aspect = Aspect.AspectFit,
                    VerticalOptions = LayoutOptions.Center,
                    Source = ImageHelper.GetLineImageSource(SelectedLine),
                    HorizontalOptions = LayoutOptions.Center
                };

                var label = new Label()
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Text = SelectedLine.Number,
                    Margin = new Thickness(_defaultPadding, 0, _defaultPadding, 0),
                    Style = Application.Current.Resources["LabelMediumStyle"] as Style
                };

                // Column 0 holds the line image and column 1 the line number, both in row 0 of the
                // auto-sized grid.
                view.Children.Add(image, 0, 0);
                view.Children.Add(label, 1, 0);
            }

            return view;
        }

        private Layout GetSelectedTripView()
        {
            StackLayout view = new StackLayout();

            try
            {
                if (SelectedTrip != null)
                {
                    // Reuses the trips overview view with its own view model and hides the ticket
                    // and on-demand booking parts, which do not apply to a subscription.
                    var selectedTripView = TripDetailOverviewView.CreateInstance();
                    var tripOverviewViewModel = new Companion.ViewModels.Trips.TripDetailOverViewViewModel(SelectedTrip, null);
                    tripOverviewViewModel.ShowTicketInfoLayout = false;
                    tripOverviewViewModel.ShowBookingOnDemandLayout = false;

                    selectedTripView.BindingContext = tripOverviewViewModel;

                    view.Children.Add(selectedTripView);
                }
            }
            catch (Exception e)
            {
                EvletroLogger.e(e);
            }

            return view;
        }

        private Layout GetSelectedStopView(Odv stop)
        {
            Grid view = new Grid();

            if (stop != null)
            {
                view.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
                view.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });
                view.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

                var image = new Image
                {
                    HeightRequest = 20,
                    Aspect = Aspect.AspectFit,
                    VerticalOptions = LayoutOptions.Center,
                    Source = ImageHelper.GetOdvIconSource(stop),
                    HorizontalOptions = LayoutOptions.Center
                };

                var label = new Label()
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalOptions = LayoutOptions.End,
                    Text = stop.Name,
                    Margin = new Thickness(_defaultPadding, 0, _defaultPadding, 0),
                    Style = Application.Current.Resources["LabelMediumStyle"] as Style
                };

                view.Children.Add(image, 0, 0);
                view.Children.Add(label, 1, 0);
            }

            return view;
        }

        private View GetDaysListView()
        {
            var view = new StackLayout();

            // Replaced on each build, so after this call the bitmask only reflects the switches
            // created here.
            _daySwitchList = new List<Switch>();

            var switchList = new List<View>();

            // Builds day 1 to 7 in order, which fixes _daySwitchList indexes as day minus one
            // before the display order is changed below.
            for (int i = 1; i < 8; i++)
            {
                switchList.Add(GetSingleDaySwitch(i));
            }

            // Monday first (not sunday)
            for (int i = 1; i < 7; i++)
            {
                view.Children.Add(switchList[i]);
            }

            // Day 1, at index 0, is added last.
            view.Children.Add(switchList[0]);

            return view;
        }

        private View GetSingleDaySwitch(int day)
        {
            var view = new Grid();
            view.Padding = new Thickness(_defaultPadding, _defaultPadding, _defaultPadding, 0);

            view.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });
            view.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Star });
            view.ColumnDefinitions.Add(new ColumnDefinition() { Width = GridLength.Auto });

            var label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                Text = I18n.Get("InfoCenterDetailPage_Day" + day)
            };
            label.SetAutomationProperties("InfoCenterDetailPage.View.Days.Label.day" + day);

            // Every day starts switched on, so an untouched list yields the full mask of 127.
            var swtch = new Switch { IsToggled = true };
            swtch.SetAutomationProperties("InfoCenterDetailPage.View.Days.Switch.day" + day);
            // The null check means a switch built while no list exists is shown but never counted
            // in the bitmask.
            _daySwitchList?.Add(swtch);

            view.Children.Add(label, 0, 0);
            view.Children.Add(swtch, 1, 0);

            return view;
        }
        #endregion

        #region Helper
        /// <summary>
        /// Returns exactly one filter in HHmm form. Example: 07:15 to 18:45 with all days on gives
        /// from 715, to 1845 and mask 127. Line, stop and connection saves use it; trip saves build
        /// their own.
        /// </summary>
        private Push.TimeFilter[] GetTimeFilters()
        {
            return new[]
            {
                new Push.TimeFilter(FromTime.Hours * 100 + FromTime.Minutes, ToTime.Hours * 100 + ToTime.Minutes, GetBitmaskForDays(), 4)
            };
        }

        private int GetBitmaskForDays()
        {
            var bitMask = 0;

            // Before the day list has been built, or if it does not hold exactly seven switches,
            // the mask is 0, meaning no day is selected.
            if (_daySwitchList == null || _daySwitchList.Count != 7)
               return bitMask;

            for (var day = 1; day < 8; day++)
            {
                if (_daySwitchList[day - 1].IsToggled)
                {
                    // Day d sets bit d - 1. Example: only days 1 and 7 on gives 1 + 64 = 65; all
                    // seven give 127.
                    bitMask += (int)Math.Pow(2, day - 1);
                }
            }

            return bitMask;
        }
        #endregion

        #region HTTP
        public void OnAborted(HttpRequest request)
        {
            // The busy indicator from CheckForJourneyRequest is hidden first. Journeys stays null,
            // so connection-mode saving stays disabled until the stops are set again.
            HidePleaseWait();

            if (Connectivity.NetworkAccess != NetworkAccess.Internet)
            {
                ShowSnackbarError(I18n.Get("InfoCenter_Error_NoNetwork"));
                return;
            }

            ShowSnackbarError(I18n.Get("InfoCenter_Error_Unknown"));
        }

        /// <summary>
        /// Partial updates are ignored; only the final response is used.
        /// </summary>
        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {

        }

        public void OnResponseReceived(HttpRequest request)
        {
            // Any JourneyRequest answer replaces Journeys, whichever stop pair it was started for,
            // so the answer that arrives last wins.
            if (request is JourneyRequest req)
            {
                // May be an empty list, which still leaves saving disabled in connection mode.
                Journeys = req.Journeys;

                HidePleaseWait();

                NotifyContentChanged();
            }
        }
        #endregion

        #region Registration
        /// <summary>
        /// Every save awaits this before subscribing. It only registers when the controller reports
        /// no registration, using the token saved in app settings, which is null if the setting is
        /// missing or is not a string.
        /// </summary>
        private async Task EnsureRegistration()
        {
            if (!InfoCenterController.Instance.IsRegistered())
            {
                var firebaseToken = ProfileManager.Instance.GetAppSetting(Keys.InfoCenter.FirebaseToken) as string;
                // An exception here propagates to the calling save's catch, which shows the
                // generic error and skips the subscription.
                await InfoCenterController.Instance.Register(firebaseToken);
            }
        }
        #endregion
    }
}
