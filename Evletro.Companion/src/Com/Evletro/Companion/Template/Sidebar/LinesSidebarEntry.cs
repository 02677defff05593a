/*
 * Ties the lines tag to LinesPage.
 */
using Com.Evletro.Companion.Template.Page;
using static Com.Evletro.Common.Util.AppConfig;

namespace Com.Evletro.Companion.Template.Sidebar
{
    public class LinesSidebarEntry : SidebarMenuEntry
    {
        public LinesSidebarEntry() : base(LINES, typeof(LinesPage))
        {
        }
    }
}
