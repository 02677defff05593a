using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;

namespace Com.Evletro.Companion.Controller.Page
{
    public class TripPageController : PageController
    {
        public Odv CurrentOrigin { get; set; }

        public Odv CurrentDestination { get; set; }
    }
}
