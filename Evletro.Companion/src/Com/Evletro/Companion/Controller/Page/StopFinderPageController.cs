using System.Collections.ObjectModel;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;

namespace Com.Evletro.Companion.Controller.Page
{
    /// <summary>
    /// Controller of the stop finder: searches the stops for a typed text. The usage types say
    /// what a stop is chosen for; the chosen Odv is left in the GlobalDataManager under the usage
    /// type. While no text is searched the stop history (the stops picked last) is listed.
    /// </summary>
    public class StopFinderPageController : PageController, IHttpListener
    {
        public const string USAGETYPE_NOTIFICATION = "USAGETYPE_NOTIFICATION";
        public const string USAGETYPE_NOTIFICATION_ORIGIN = "USAGETYPE_NOTIFICATION_ORIGIN";
        public const string USAGETYPE_NOTIFICATION_DESTINATION = "USAGETYPE_NOTIFICATION_DESTINATION";

        private StopFinderRequest _request;

        public StopFinderPageController(string usageType)
        {
            UsageType = usageType;
            ShowHistory();
        }

        public string UsageType { get; }

        public ObservableCollection<Odv> Odvs { get; } = new ObservableCollection<Odv>();

        /// <summary>
        /// Searches the stops for the text; a search still running is dropped. Without a text the
        /// stops picked last are listed.
        /// </summary>
        public void Search(string text)
        {
            _request?.Abort();
            Odvs.Clear();
            if (string.IsNullOrWhiteSpace(text))
            {
                ShowHistory();
                return;
            }
            _request = new StopFinderRequest(text, this);
            _request.Start();
        }

        private void ShowHistory()
        {
            foreach (var odv in ProfileManager.Instance.GetOdvHistory())
                Odvs.Add(odv);
        }

        public void OnResponseReceived(HttpRequest request)
        {
            foreach (var odv in ((StopFinderRequest)request).Odvs)
                Odvs.Add(odv);
        }

        public void OnAborted(HttpRequest request)
        {
        }

        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }
    }
}
