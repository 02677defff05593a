using Xamarin.Forms;

namespace Com.Evletro.Common.Util
{
    public static class ElementExtensions
    {
        /// <summary>
        /// Sets the automation id (for UI tests; Forms takes it only once, so an equal id is not set
        /// again) and the name a screen reader speaks.
        /// </summary>
        public static void SetAutomationProperties(this Element element, string nameId = null, string nameText = null)
        {
            if (nameId != null && element.AutomationId != nameId) element.AutomationId = nameId;
            if (nameText != null) AutomationProperties.SetName(element, nameText);
        }
    }
}
