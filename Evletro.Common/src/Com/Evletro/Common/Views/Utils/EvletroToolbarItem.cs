/*
 * A toolbar item built from text, icon path and click action, with one call that sets its
 * automation id and spoken name.
 */
using System;
using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Utils
{
    public class EvletroToolbarItem : ToolbarItem
    {
        public EvletroToolbarItem(string text, string iconPath, Action onClick) : base(text, iconPath, onClick)
        {
        }

        public void SetAutomationProperties(string automationId, string name)
        {
            // Sets the name even when it is null, whereas
            // ElementExtensions.SetAutomationProperties skips null values and an unchanged id.
            AutomationId = automationId;
            AutomationProperties.SetName(this, name);
        }
    }
}
