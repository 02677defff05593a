/*
 * Trip result page variant that, like the departure page, puts an InfoCenter button first in the
 * toolbar after the base builds it. Tapping it switches to the INFOCENTER section and opens the
 * connections view for the current origin and destination, both read from TripPageController at
 * tap time.
 */
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.InfoCenter.Pages;
using Com.Evletro.InfoCenter.PageControllers;

namespace JalroNor.Pages {
    public class TELRILORTripResultPage : TripResultPage {
        protected override void UpdateToolbar() {
            base.UpdateToolbar();

            EvletroToolbarItem infoCenterButton = new EvletroToolbarItem(I18n.Get("Title_InfoCenter"), ImageHelper.GetIconPath("toolbar_infocenter"), delegate
            {
                NavigationManager.Instance.SwitchToSection(Com.Evletro.Common.Util.AppConfig.SidebarMenuEntry.INFOCENTER);
                NavigationManager.Instance.PushAsync(new InfoCenterDetailPage(InfoCenterPageController.InfoCenterListMode.Connections, TripPageController.CurrentOrigin, TripPageController.CurrentDestination), false, false);
            });

            infoCenterButton.SetAutomationProperties("DepartureResultPage.ActionMenuItemView.InfoCenter", I18n.Get("Title_InfoCenter"));

            // Inserted after the base call so the button leads the items the base left in the
            // list.
            _toolbarItems.Insert(0, infoCenterButton);

            // Applies the list again so the toolbar includes the new button.
            ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }
    }
}
