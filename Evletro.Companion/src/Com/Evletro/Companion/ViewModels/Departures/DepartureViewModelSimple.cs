using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;

namespace Com.Evletro.Companion.ViewModels.Departures
{
    /// <summary>
    /// A departure as one row: line, direction and planned time.
    /// </summary>
    public class DepartureViewModelSimple : ViewModel
    {
        public DepartureViewModelSimple(Departure departure)
        {
            Departure = departure;
        }

        public Departure Departure { get; }

        public string LineNumber => Departure.Line.Number;

        public string Direction => Departure.Line.DestinationText;

        public string TimeText => DateTimeHelper.GetTimeString(Departure.PlannedDepartureTime, "HH:mm");
    }
}
