using System;
using System.Windows.Input;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Companion.Template.Page;
using Xamarin.Forms;

namespace Com.Evletro.Companion.ViewModels.Trips
{
    /// <summary>
    /// A trip of the trip results: its times, duration and changes; its ticket button opens the
    /// trip's ticket list.
    /// </summary>
    public class TripViewModel : ViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(TripViewModel);

        public static TripViewModel CreateInstance(Trip trip, ViewModelListener listener)
        {
            return (TripViewModel)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { trip, listener });
        }

        public TripViewModel()
        {
        }

        public TripViewModel(Trip trip, ViewModelListener listener)
        {
            Trip = trip;
            ViewModelListener = listener;
            TicketButtonClickedCommand = new Command(() => NavigationManager.Instance.PushAsync(TripTicketListPage.CreateInstance(Trip)));
        }

        public Trip Trip { get; }

        public ICommand TicketButtonClickedCommand { get; }

        public string TimesText => DateTimeHelper.GetTimeString(Trip.PlannedDepartureStamp, "HH:mm") + " - " + DateTimeHelper.GetTimeString(Trip.PlannedArrivalStamp, "HH:mm");

        /// <summary>
        /// The duration and the number of changes, e.g. "26 min, Umstiege: 1".
        /// </summary>
        public string SummaryText =>
            DateTimeHelper.GetDurationStringFromDurationMin((int)((Trip.PlannedArrivalStamp - Trip.PlannedDepartureStamp) / 60000)) + ", "
            + Common.I18n.I18n.Get("TripView_Interchanges").Replace("-value-", Math.Max(0, Trip.PartialTrips.FindAll(p => p.IsPublicTransport).Count - 1).ToString());

        /// <summary>
        /// A hint for a trip that cannot be made; none by default.
        /// </summary>
        public virtual string TripImpossibleAlternativeHint => string.Empty;
    }
}
