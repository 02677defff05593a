/*
 * Holds the four subscription lists behind the info center tabs (lines, stops, connections, trips)
 * and shows whichever one the current mode selects as CurrentInfoCenterList.
 * RefreshPushCollections fetches the subscriptions of each tab that InfoCenterConfig enables from
 * InfoCenterController. It wraps every entry in an item view model whose status icon is chosen
 * from the notes AddInfoManager returns for it. It then calls ChangeMode, so the displayed list is
 * rebuilt from the fresh data. ChangeMode also stores the mode, which AddNewRuleButtonText and the
 * add command read, while the HTTP listener callbacks here only hide the wait indicator.
 */
using Evletro.InfoCenter.Util;
using System;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.InfoCenter.PageControllers;
using Com.Evletro.InfoCenter.Pages;
using Com.Evletro.Push;
using Xamarin.Forms;
using ImageSource = Xamarin.Forms.ImageSource;

namespace Com.Evletro.InfoCenter.ViewModels
{
    public class InfoCenterMainViewModel : ViewModel, IHttpListener
    {
        /// <summary>
        /// Source list for the Trips tab; trips and connections are both ConnectionOrTrip data, so
        /// they share the connection item view model type.
        /// </summary>
        public ObservableCollection<NotificationConnectionSubscriptionViewModel> PushTripsCollection = new ObservableCollection<NotificationConnectionSubscriptionViewModel>();
        public ObservableCollection<NotificationStopSubscriptionViewModel> PushStopCollection = new ObservableCollection<NotificationStopSubscriptionViewModel>();
        public ObservableCollection<NotificationLineSubscriptionViewModel> PushLinesCollection = new ObservableCollection<NotificationLineSubscriptionViewModel>();
        public ObservableCollection<NotificationConnectionSubscriptionViewModel> PushConnectionsCollection = new ObservableCollection<NotificationConnectionSubscriptionViewModel>();
        /// <summary>
        /// The list the view binds to; ChangeMode refills it by copying items from one of the four
        /// source lists, so a change to a source list shows only after the next ChangeMode call.
        /// </summary>
        public ObservableCollection<object> CurrentInfoCenterList { get; internal set; } = new ObservableCollection<object>();
        /// <summary>
        /// True when the shown tab has no entries, including when ChangeMode got a mode that none
        /// of its cases handle.
        /// </summary>
        public bool ErrorMessageVisibility => CurrentInfoCenterList.Count == 0;
        /// <summary>
        /// Last mode passed to ChangeMode; until the first call it holds the enum's default value.
        /// </summary>
        private InfoCenterPageController.InfoCenterListMode _currentMode;
        public string AddNewRuleButtonText
        {
            get
            {
                // Connections mode, and any mode not tested here, falls through to the connection
                // text.
                if (_currentMode == InfoCenterPageController.InfoCenterListMode.Lines)
                {
                    return I18n.Get("NotificationPage_Add_New_Line");
                }
                else if (_currentMode == InfoCenterPageController.InfoCenterListMode.Trips)
                {
                    return I18n.Get("NotificationPage_Add_New_Trip");
                }
                else if (_currentMode == InfoCenterPageController.InfoCenterListMode.Stops)
                {
                    return I18n.Get("NotificationPage_Add_New_Stop");
                }
                else
                {
                    return I18n.Get("NotificationPage_Add_New_Connection");
                }
            }
        }
        public Command AddNewRuleCommand { get; }

        public InfoCenterMainViewModel(ViewModelListener listener)
        {
            // A null listener is not assigned, so ViewModelListener keeps whatever value it
            // already had.
            if (listener != null)
            {
                ViewModelListener = listener;
            }
            AddNewRuleCommand = new Command(ExecuteAddNewRuleCommand);
        }

        internal void ChangeMode(InfoCenterPageController.InfoCenterListMode newMode)
        {
            // Clearing first keeps the previous tab's items out of the new one; a mode with no
            // matching case leaves the list empty.
            CurrentInfoCenterList.Clear();
            this._currentMode = newMode;
            switch (newMode)
            {
                case InfoCenterPageController.InfoCenterListMode.Lines:
                    foreach (var subscription in PushLinesCollection)
                    {
                        CurrentInfoCenterList.Add(subscription);
                    }
                    break;
                case InfoCenterPageController.InfoCenterListMode.Trips:
                    foreach (var subscription in PushTripsCollection)
                    {
                        CurrentInfoCenterList.Add(subscription);
                    }
                    break;
                case InfoCenterPageController.InfoCenterListMode.Connections:
                    foreach (var subscription in PushConnectionsCollection)
                    {
                        CurrentInfoCenterList.Add(subscription);
                    }
                    break;
                case InfoCenterPageController.InfoCenterListMode.Stops:
                    foreach (var subscription in PushStopCollection)
                    {
                        CurrentInfoCenterList.Add(subscription);
                    }
                    break;
            }
            // Raised after the list is rebuilt, so the notice covers the new count that
            // ErrorMessageVisibility reads.
            NotifyContentChanged();
        }

        private void ExecuteAddNewRuleCommand(object obj)
        {
            // Opens the detail page with the current mode, so the page is set up for the tab in
            // view.
            NavigationManager.Instance.PushAsync(new InfoCenterDetailPage(_currentMode), false);
        }

        /// <summary>
        /// Because this is async void, callers cannot await it; the tabs are fetched one after
        /// another, and ChangeMode and HidePleaseWait run only after the last enabled tab. Each tab
        /// has its own try block, so an exception on one is logged and the later tabs still load.
        /// </summary>
        public async void RefreshPushCollections()
        {
            if (InfoCenterController.Instance.InfoCenterConfig.ShowLinesTab)
            {
                try
                {
                    var lines = await InfoCenterController.Instance.GetSubscribedLines();
                    // Cleared only after the fetch returns, so if GetSubscribedLines throws, the
                    // previous entries stay in the list.
                    PushLinesCollection.Clear();
                    foreach (var line in lines)
                    {

                        // The notes found for the line's key decide its status icon through
                        // DetermineStatusIconSource.
                        var notesForLine = AddInfoManager.Instance.GetNotesForLineLight(line.Key);
                        var pushModel = new NotificationLineSubscriptionViewModel(line, ViewModelListener);
                        pushModel.StatusIconSource = DetermineStatusIconSource(notesForLine);
                        PushLinesCollection.Add(pushModel);
                    }
                }
                catch (Exception ex)
                {
                    EvletroLogger.e("InfoCenterMainViewModel:", ex);
                }

            }

            if (InfoCenterController.Instance.InfoCenterConfig.ShowStopsTab)
            {
                try
                {
                    var entries = await InfoCenterController.Instance.GetSubscribedStops();
                    PushStopCollection.Clear();
                    foreach (var entry in entries)
                    {
                        var notesForStop = AddInfoManager.Instance.GetNotesAtStop(entry.Key);
                        var pushModel = new NotificationStopSubscriptionViewModel(entry, ViewModelListener);
                        pushModel.StatusIconSource = DetermineStatusIconSource(notesForStop);
                        PushStopCollection.Add(pushModel);
                    }
                }
                catch (Exception ex)
                {
                    EvletroLogger.e("InfoCenterMainViewModel:", ex);
                }

            }

            if (InfoCenterController.Instance.InfoCenterConfig.ShowConnectionTab)
            {
                try
                {
                    var connections = await InfoCenterController.Instance.GetSubscribedConnections();
                    PushConnectionsCollection.Clear();
                    foreach (var connection in connections)
                    {
                        // A connection's notes are pooled across every leg: the notes of the leg's
                        // line plus the notes at each stop the leg lists, and the most important
                        // of them picks the icon.
                        var notesForConnection = new System.Collections.Generic.List<Note>();
                        foreach (var leg in connection.Legs)
                        {
                            var serviceKeyParts = leg.ServiceKey.Split(':');
                            // The line key is the first two colon-separated parts of ServiceKey;
                            // for a key "a:b:c" the lookup uses "a:b".
                            notesForConnection.AddRange(AddInfoManager.Instance.GetNotesForLineLight(serviceKeyParts[0] + ":" + serviceKeyParts[1]));
                            foreach (var stop in leg.Stops)
                            {
                                notesForConnection.AddRange(AddInfoManager.Instance.GetNotesAtStop(stop.Key));
                            }
                        }
                        var pushModel = new NotificationConnectionSubscriptionViewModel(connection, ViewModelListener);
                        pushModel.StatusIconSource = DetermineStatusIconSource(notesForConnection);
                        PushConnectionsCollection.Add(pushModel);
                    }
                }
                catch (Exception ex)
                {
                    EvletroLogger.e("InfoCenterMainViewModel:", ex);
                }

            }

            if (InfoCenterController.Instance.InfoCenterConfig.ShowTripsTab)
            {
                try
                {
                    var trips = await InfoCenterController.Instance.GetSubscribedTrips();
                    PushTripsCollection.Clear();
                    foreach (var trip in trips)
                    {
                        // Trips gather notes from their legs' lines and stops the same way
                        // connections do.
                        var notesForTrip = new System.Collections.Generic.List<Note>();
                        foreach (var leg in trip.Legs)
                        {
                            var serviceKeyParts = leg.ServiceKey.Split(':');
                            notesForTrip.AddRange(AddInfoManager.Instance.GetNotesForLineLight(serviceKeyParts[0] + ":" + serviceKeyParts[1]));
                            foreach (var stop in leg.Stops)
                            {
                                notesForTrip.AddRange(AddInfoManager.Instance.GetNotesAtStop(stop.Key));
                            }
                        }
                        // Trips reuse the connection item view model, which tells trips from
                        // connections by whether Key is empty.
                        var pushModel = new NotificationConnectionSubscriptionViewModel(trip, ViewModelListener);
                        pushModel.StatusIconSource = DetermineStatusIconSource(notesForTrip);
                        PushTripsCollection.Add(pushModel);
                    }
                }
                catch (Exception ex)
                {
                    EvletroLogger.e("InfoCenterMainViewModel:", ex);
                }

            }
            // Re-applies the current mode so CurrentInfoCenterList is refilled from the refreshed
            // source lists.
            ChangeMode(this._currentMode);
            HidePleaseWait();
            NotifyContentChanged();
        }

        /// <summary>
        /// Returns the "none" icon for a null or empty list. Otherwise the most important note's
        /// Priority picks the icon: "low" gives low, "normal" gives medium, and any other value
        /// gives high. The comparison uses string.Equals, which is case-sensitive, so "Low" would
        /// land on the high icon.
        /// </summary>
        private ImageSource DetermineStatusIconSource(System.Collections.Generic.List<Note> notes)
        {
            if (notes == null || notes.Count == 0)
            {
                return ImageHelper.GetImageSource("notification_none", true);
            }
            var importantNote = Note.GetMostImportantNote(notes);
            if (importantNote.Priority.Equals("low"))
            {
                return ImageHelper.GetImageSource("notification_low", true);
            }
            if (importantNote.Priority.Equals("normal"))
            {
                return ImageHelper.GetImageSource("notification_medium", true);
            }
            return ImageHelper.GetImageSource("notification_high", true);
        }

        /// <summary>
        /// Does nothing without a listener; otherwise it hands the listener a SHOW_SNACKBAR command
        /// that carries the message.
        /// </summary>
        protected void ShowSnackbarError(string errorMessage)
        {
            if (ViewModelListener != null)
            {
                EvletroCommand command = new EvletroCommand(EvletroCommandAction.SHOW_SNACKBAR);
                command.SetParameter(EvletroCommandParameter.MESSAGE, errorMessage);
                ViewModelListener.OnCommandTriggered(this, command);
            }
        }

        /// <summary>
        /// Both this callback and OnResponseReceived hide the wait indicator, so it is dismissed
        /// whether a request is aborted or its response arrives.
        /// </summary>
        public void OnAborted(HttpRequest request)
        {
            HidePleaseWait();
        }

        /// <summary>
        /// Content updates are ignored here; the lists are refreshed through
        /// RefreshPushCollections.
        /// </summary>
        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }

        public void OnResponseReceived(HttpRequest request)
        {
            HidePleaseWait();
        }
    }
}
