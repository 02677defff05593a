/*
 * Departure result page variant that adds an InfoCenter button to the toolbar the base page
 * builds. UpdateToolbar lets the base fill _toolbarItems, puts the new button in front and then
 * applies the list again. Tapping the button opens the InfoCenter stop view for the page
 * controller's current origin.
 */
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Template.Page;

namespace JalroNor.Pages {
    public class TELRILORDepartureResultPage : DepartureResultPage {
        public TELRILORDepartureResultPage() : base() {
        }

        public TELRILORDepartureResultPage(Com.Evletro.Common.Efa.Basic.Odv departurePoint, bool clearLinePlatformFilters = true) : base(departurePoint, clearLinePlatformFilters) {
        }

        protected override void UpdateToolbar() {
            // Runs first so that the insert below acts on the items the base call leaves in
            // _toolbarItems.
            base.UpdateToolbar();

            EvletroToolbarItem infoCenterButton = new EvletroToolbarItem(I18n.Get("Title_InfoCenter"), ImageHelper.GetIconPath("toolbar_infocenter"), delegate
            {
                // The sidebar section is switched before the detail page is pushed, so the push
                // happens once INFOCENTER is the active section.
                NavigationManager.Instance.SwitchToSection(Com.Evletro.Common.Util.AppConfig.SidebarMenuEntry.INFOCENTER);
                NavigationManager.Instance.PushAsync(new Com.Evletro.InfoCenter.Pages.InfoCenterDetailPage(Com.Evletro.InfoCenter.PageControllers.InfoCenterPageController.InfoCenterListMode.Stops, _departurePageController.CurrentOrigin), false, false);
            });

            infoCenterButton.SetAutomationProperties("DepartureResultPage.ActionMenuItemView.InfoCenter", I18n.Get("Title_InfoCenter"));

            _toolbarItems.Insert(0, infoCenterButton);

            // Applies the list again now that it holds the InfoCenter button at index 0.
            ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }
    }
}
