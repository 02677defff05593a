/*
 * A tap on the row labelled by Settings_ClearHistory makes ProfileManager clear the ODV history,
 * then the trip history, then the line history.
 */
using Com.Evletro.Common.Profile;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    public class SettingsClickableLabelClearHistory : SettingsClickableLabel
    {
        public SettingsClickableLabelClearHistory() : base("Settings_ClearHistory")
        {
        }

        protected override void Execute()
        {
            ProfileManager.Instance.ClearOdvHistory();
            ProfileManager.Instance.ClearTripHistory();
            ProfileManager.Instance.ClearLineHistory();
        }
    }
}
