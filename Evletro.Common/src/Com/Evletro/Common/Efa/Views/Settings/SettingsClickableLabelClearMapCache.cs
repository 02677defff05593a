/*
 * A tap on the row labelled by Settings_ClearMapCache makes the drawing backend of each default
 * map config clear its cached data.
 */
using Com.Evletro.Common.Maps;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    public class SettingsClickableLabelClearMapCache : SettingsClickableLabel
    {
        public SettingsClickableLabelClearMapCache() : base("Settings_ClearMapCache")
        {
        }

        protected override void Execute()
        {
            CommonMapHandler.DefaultMapConfigs.ForEach(config => config.DrawingBackend.ClearCachedData());
        }
    }
}
