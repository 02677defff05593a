using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Departures;

namespace Com.Evletro.Companion.Controller.Page
{
    /// <summary>
    /// The departures at the current origin and the means-of-transport filters they offer; tells
    /// its listener to UPDATE when a search starts and when it ends.
    /// </summary>
    public class DeparturePageController : PageController, IHttpListener
    {
        /// <summary>
        /// The usage type of the stop finder that chooses the departure point.
        /// </summary>
        public const string USAGETYPE_DEPARTURE = "USAGETYPE_DEPARTURE";

        private DepartureRequest _request;

        public Odv CurrentOrigin { get; set; }

        public List<Departure> Departures { get; private set; } = new List<Departure>();

        public List<DepartureMotFilterViewModel> MotFilters { get; private set; } = new List<DepartureMotFilterViewModel>();

        public bool IsLoading { get; private set; }

        public bool HasFailed { get; private set; }

        public void Search()
        {
            if (CurrentOrigin == null) return;
            _request?.Abort();
            Departures = new List<Departure>();
            MotFilters = new List<DepartureMotFilterViewModel>();
            HasFailed = false;
            IsLoading = true;
            _request = new DepartureRequest(CurrentOrigin, DateTimeHelper.Now(), this);
            _request.Start();
            Update();
        }

        /// <summary>
        /// One filter a group of Departures_MotFilters (a mot with those CombineMots puts with it),
        /// in that order, for the groups some departure has.
        /// </summary>
        public static List<DepartureMotFilterViewModel> CreateMotFilters(List<int> motFilters, List<List<int>> combineMots, List<Departure> departures)
        {
            var filters = new List<DepartureMotFilterViewModel>();
            foreach (int mot in motFilters)
            {
                if (filters.Any(f => f.Mots.Contains(mot))) continue;
                var mots = combineMots.FirstOrDefault(c => c.Contains(mot)) ?? new List<int> { mot };
                if (departures.Any(d => mots.Contains(d.Line.MotTypeOrCode)))
                    filters.Add(new DepartureMotFilterViewModel(mot, mots));
            }
            return filters;
        }

        /// <summary>
        /// All departures while no filter is active, else those of the active filters' mots.
        /// </summary>
        public static List<Departure> FilterByMot(List<Departure> departures, List<DepartureMotFilterViewModel> filters)
        {
            var active = filters.Where(f => f.IsActive).SelectMany(f => f.Mots).ToList();
            return active.Count == 0 ? departures : departures.Where(d => active.Contains(d.Line.MotTypeOrCode)).ToList();
        }

        public void OnResponseReceived(HttpRequest request)
        {
            IsLoading = false;
            Departures = _request.Departures;
            MotFilters = CreateMotFilters(CompanionAppConfig.Instance.Departures_MotFilters, CompanionAppConfig.Instance.CombineMots, Departures);
            Update();
        }

        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }

        public void OnAborted(HttpRequest request)
        {
            IsLoading = false;
            HasFailed = true;
            Update();
        }

        private void Update()
        {
            ControllerListener?.OnCommandTriggered(this, new EvletroCommand(EvletroCommandAction.UPDATE));
        }
    }
}
