using System.Collections.Generic;

namespace Com.Evletro.Common.Views.Utils
{
    public static class ToolbarHelper
    {
        /// <summary>
        /// Replaces the page's toolbar with the given items, in their order.
        /// </summary>
        public static void UpdateToolbar(Xamarin.Forms.Page page, List<EvletroToolbarItem> items)
        {
            page.ToolbarItems.Clear();
            foreach (var item in items)
                page.ToolbarItems.Add(item);
        }
    }
}
