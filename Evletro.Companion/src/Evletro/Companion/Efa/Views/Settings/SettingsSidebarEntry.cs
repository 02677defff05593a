/*
 * A sidebar menu entry that passes SETTINGS and the SettingsPage type to its base constructor.
 */
using Com.Evletro.Companion.Efa.Views.Settings;
using static Com.Evletro.Common.Util.AppConfig;

namespace Evletro.Companion.Efa.Views.Settings
{
    public class SettingsSidebarEntry : SidebarMenuEntry
    {
        public SettingsSidebarEntry() : base(SETTINGS, typeof(SettingsPage))
        {
        }
    }
}
