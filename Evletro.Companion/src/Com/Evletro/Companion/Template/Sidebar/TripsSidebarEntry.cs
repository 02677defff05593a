using Com.Evletro.Companion.Template.Page;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template.Sidebar
{
    public class TripsSidebarEntry : SidebarMenuEntry
    {
        public TripsSidebarEntry() : base(TRIPS, typeof(TripResultPage))
        {
        }

        public override Xamarin.Forms.Page CreatePage()
        {
            return TripResultPage.CreateInstance();
        }
    }
}
