using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Trips;

namespace Com.Evletro.Companion.Controller.Page
{
    /// <summary>
    /// Controller of the trip page: origin, via and destination (chosen on the stop finder under
    /// the usage types below), the time, and the trips found for them. It tells its listener
    /// UPDATE when the trips change and SHOW_SNACKBAR with a message for a mistake or a failure.
    /// </summary>
    public class TripPageController : PageController, IHttpListener
    {
        public const string USAGETYPE_TRIP_ORIGIN = "USAGETYPE_TRIP_ORIGIN";
        public const string USAGETYPE_TRIP_VIA = "USAGETYPE_TRIP_VIA";
        public const string USAGETYPE_TRIP_DESTINATION = "USAGETYPE_TRIP_DESTINATION";

        private TripRequest _request;

        public Odv CurrentOrigin { get; set; }

        public Odv CurrentVia { get; set; }

        public Odv CurrentDestination { get; set; }

        public DateTime DateTime { get; set; } = DateTimeHelper.Now();

        public List<TripViewModel> TripViewModels { get; private set; } = new List<TripViewModel>();

        /// <summary>
        /// Takes the stops chosen on the stop finder for origin, via and destination.
        /// </summary>
        public void TakeChosenOdvs()
        {
            CurrentOrigin = Take(USAGETYPE_TRIP_ORIGIN) ?? CurrentOrigin;
            CurrentVia = Take(USAGETYPE_TRIP_VIA) ?? CurrentVia;
            CurrentDestination = Take(USAGETYPE_TRIP_DESTINATION) ?? CurrentDestination;
        }

        private static Odv Take(string usageType)
        {
            var odv = GlobalDataManager.Instance.GetGlobalValue(usageType) as Odv;
            GlobalDataManager.Instance.RemoveGlobalValue(usageType);
            return odv;
        }

        /// <summary>
        /// Requests the trips and puts origin and destination first in the trip history; the same
        /// stop as origin and destination is refused with a message.
        /// </summary>
        public bool Search()
        {
            if (CurrentOrigin == null || CurrentDestination == null)
                return false;
            if (CurrentOrigin.Id != null && CurrentOrigin.Id == CurrentDestination.Id)
            {
                ShowMessage("TripResultPage_SameOriginDestination");
                return false;
            }
            _request?.Abort();
            int allowedVias = CompanionAppConfig.Instance.TripCalculation_NumberOfAllowedViaPoints;
            _request = new TripRequest(CurrentOrigin, CurrentDestination, allowedVias > 0 ? CurrentVia : null, DateTime, this);
            _request.Start();
            ProfileManager.Instance.AddTripToHistory(new FavouriteConnection { Origin = CurrentOrigin, Destination = CurrentDestination });
            return true;
        }

        public void OnResponseReceived(HttpRequest request)
        {
            var config = CompanionAppConfig.Instance;
            bool past = DateTime < DateTimeHelper.Now();
            long calcStamp = DateTimeHelper.GetStamp(DateTime.AddSeconds(-DateTime.Second));
            var trips = ((TripRequest)request).Trips;
            if (past ? config.TripCalculation_DoNotShowTripsBeforeCalcTimeForPastTrips : config.TripCalculation_DoNotShowTripsBeforeCalcTimeForFutureTrips)
                trips = trips.Where(trip => trip.PlannedDepartureStamp >= calcStamp).ToList();
            TripViewModels = trips.Select(trip => TripViewModel.CreateInstance(trip, null)).ToList();
            ControllerListener?.OnCommandTriggered(this, new EvletroCommand(EvletroCommandAction.UPDATE));
            if (TripViewModels.Count == 0)
                ShowMessage("TripResultPage_NoTrips");
        }

        public void OnAborted(HttpRequest request)
        {
            ShowMessage("TripResultPage_Error");
        }

        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }

        private void ShowMessage(string key)
        {
            var command = new EvletroCommand(EvletroCommandAction.SHOW_SNACKBAR);
            command.SetParameter(EvletroCommandParameter.MESSAGE, Common.I18n.I18n.Get(key));
            ControllerListener?.OnCommandTriggered(this, command);
        }
    }
}
