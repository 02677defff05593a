using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;

namespace Com.Evletro.Companion.Controller.Page
{
    public class DeparturePageController : PageController
    {
        public Odv CurrentOrigin { get; set; }
    }
}
