/*
 * Ties the departures tag to DepartureResultPage and builds that page through its CreateInstance.
 */
using Com.Evletro.Companion.Template.Page;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template.Sidebar
{
    public class DeparturesSidebarEntry : SidebarMenuEntry
    {
        public DeparturesSidebarEntry() : base(DEPARTURES, typeof(DepartureResultPage))
        {
        }

        public override Xamarin.Forms.Page CreatePage()
        {
            // Going through CreateInstance lets a subclass type set there be used.
            return DepartureResultPage.CreateInstance();
        }
    }
}
