using Com.Evletro.Common.Page;

namespace Com.Evletro.Companion.Controller.Page
{
    /// <summary>
    /// Controller of the stop finder. The usage types say what a stop is chosen for; the chosen
    /// Odv is left in the GlobalDataManager under the usage type.
    /// </summary>
    public class StopFinderPageController : PageController
    {
        public const string USAGETYPE_NOTIFICATION = "USAGETYPE_NOTIFICATION";
        public const string USAGETYPE_NOTIFICATION_ORIGIN = "USAGETYPE_NOTIFICATION_ORIGIN";
        public const string USAGETYPE_NOTIFICATION_DESTINATION = "USAGETYPE_NOTIFICATION_DESTINATION";

        public StopFinderPageController(string usageType)
        {
            UsageType = usageType;
        }

        public string UsageType { get; }
    }
}
