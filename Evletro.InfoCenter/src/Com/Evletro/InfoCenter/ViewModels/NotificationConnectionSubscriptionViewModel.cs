/*
 * Wraps one subscribed ConnectionOrTrip for both the Connections and Trips tabs and turns it into
 * display values: time range, duration, date, origin, destination and a means-of-transport layout.
 * The first Times entry drives the time filter, the time range and the duration. An empty Key
 * makes IsReoccuring true, and a non-empty Key is parsed as a yyyyMMdd date. The delete command
 * uses the same Key test to choose between unsubscribing a connection and a trip, then asks the
 * listener to refresh.
 */
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Push;
using System.Globalization;
using System.Windows.Input;
using Com.Evletro.Companion.Util;
using Evletro.InfoCenter.Util;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.ViewModels
{
    public class NotificationConnectionSubscriptionViewModel : NotificationSubscriptionBaseViewModel
    {
        public ConnectionOrTrip ConnectionOrTrip;
        /// <summary>
        /// Only the first time window is shown; later entries in Times are not read in this class.
        /// </summary>
        public string TimeFilterText => TimeFilterHelper.GetAsFormattedString(ConnectionOrTrip.Times[0]);
        public string DurationText => GetDurationText();
        public FormattedString TimeText => GetTripTime();
        public string DateText => GetDateText();
        public ICommand DeleteCommand { get; }
        /// <summary>
        /// Each read of MotLayout or MotLayoutHeight builds a new layout from the legs.
        /// </summary>
        public Layout<View> MotLayout => GetMotLayout();
        public double MotLayoutHeight => GetMotLayout().Height;

        public string Origin => ConnectionOrTrip.Origin.Name;
        public string Destination => ConnectionOrTrip.Destination.Name;
        public bool IsReoccuring => string.IsNullOrEmpty(ConnectionOrTrip.Key);

        public NotificationConnectionSubscriptionViewModel(ConnectionOrTrip connectionOrTrip, ViewModelListener listener)
        {
            ConnectionOrTrip = connectionOrTrip;
            DeleteCommand = new Command(ExecuteDeleteCommand);
            ViewModelListener = listener;
        }

        /// <summary>
        /// An item without a PushId skips the unsubscribe call but still sends REFRESH, so
        /// ViewModelListener has to be set before this runs.
        /// </summary>
        private async void ExecuteDeleteCommand(object obj)
        {
            if (ConnectionOrTrip.PushId.HasValue)
            {
                // An empty Key means a connection subscription and any other Key means a trip
                // subscription, the same test IsReoccuring uses.
                if (string.IsNullOrEmpty(ConnectionOrTrip.Key))
                {
                    await InfoCenterController.Instance.UnsubscribeConnections(new long[] { ConnectionOrTrip.PushId.Value });
                }
                else
                {
                    await InfoCenterController.Instance.UnsubscribeTrips(new long[] { ConnectionOrTrip.PushId.Value });
                }
            }
            var command = new EvletroCommand(EvletroCommandAction.REFRESH);
            ViewModelListener.OnCommandTriggered(this, command);
        }

        /// <summary>
        /// Times are HHMM integers: a From of 745 becomes "745", is left-padded to "0745", then
        /// gets a colon at index 2 to give "07:45". Every span reads the FontSizeMedium application
        /// resource, which must exist and hold a double, or the cast throws.
        /// </summary>
        public FormattedString GetTripTime()
        {
            var formattedString = new FormattedString();

            var fromTimeString = ConnectionOrTrip.Times[0].From.ToString();
            while (fromTimeString.Length < 4)
            {
                fromTimeString = "0" + fromTimeString;
            }

            fromTimeString = fromTimeString.Insert(2, ":");

            var toTimeString = ConnectionOrTrip.Times[0].To.ToString();
            while (toTimeString.Length < 4)
            {
                toTimeString = "0" + toTimeString;
            }

            toTimeString = toTimeString.Insert(2, ":");

            formattedString.Spans.Add(new Span { Text = fromTimeString, FontSize = (double)Application.Current.Resources["FontSizeMedium"], ForegroundColor = Color.Black });
            formattedString.Spans.Add(new Span { Text = " - ", FontSize = (double)Application.Current.Resources["FontSizeMedium"], ForegroundColor = Color.Black });
            formattedString.Spans.Add(new Span { Text = toTimeString, FontSize = (double)Application.Current.Resources["FontSizeMedium"], ForegroundColor = Color.Black });
            return formattedString;
        }

        private string GetDurationText()
        {
            // The times are HHMM values: 800 - 750 is 10 minutes, not 50.
            var times = ConnectionOrTrip.Times[0];
            return DateTimeHelper.GetDurationStringFromDurationMin(times.To / 100 * 60 + times.To % 100 - (times.From / 100 * 60 + times.From % 100));
        }

        private string GetDateText()
        {
            // Key must match the yyyyMMdd pattern exactly; the parsed date is shown day first as
            // dd.MM.yyyy.
            var dateTime = System.DateTime.ParseExact(ConnectionOrTrip.Key, "yyyyMMdd", CultureInfo.InvariantCulture);
            return dateTime.ToString("dd.MM.yyyy");
        }

        /// <summary>
        /// Builds a temporary Trip with one PartialTrip per leg, filling only the line fields, so
        /// the shared TripViewCustomiser can draw the transport layout.
        /// </summary>
        private Layout<View> GetMotLayout()
        {
            var trip = new Trip();
            foreach (var leg in ConnectionOrTrip.Legs)
            {
                var line = new Com.Evletro.Common.Efa.Basic.Line();
                line.Number = leg.Service;
                // MeansOfTransport feeds both MotCode and MotType.
                line.MotCode = leg.MeansOfTransport;
                line.MotType = leg.MeansOfTransport;
                // ServiceKey needs at least two colon-separated parts: the first becomes Net, and
                // only the first character of the second becomes Branch.
                var serviceKeyParts = leg.ServiceKey.Split(':');
                line.Net = serviceKeyParts[0];
                line.Branch = serviceKeyParts[1].Substring(0, 1);

                var partialTrip = new PartialTrip();
                partialTrip.Line = line;

                trip.PartialTrips.Add(partialTrip);
            }
            return CompanionAppConfig.Instance.TripViewCustomiser.GetMotLayout(trip, false);
        }




    }
}
