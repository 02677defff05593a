/*
 * Extends the map detail page with an InfoCenter button at the front of its toolbar, and each
 * constructor passes its arguments unchanged to the base page. The page can be opened for a
 * departure, a parking object, relation keys, a trip or a line with stops. UpdateToolbar lets the
 * base build _toolbarItems first, then puts the button in front and hands the whole list to
 * ToolbarHelper. A tap switches the sidebar to the InfoCenter section and pushes a detail page for
 * the trip or line that the base page holds.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Pages;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.ViewModels.Trips;
using Xamarin.Forms;

namespace JalroNor.Pages {
    public class TELRILORMapDetailPage : MapDetailPage {
        public TELRILORMapDetailPage(Departure departure) : base(departure) { }

        public TELRILORMapDetailPage(Odv parkingObject) : base(parkingObject) { }

        public TELRILORMapDetailPage(List<RelationKey> relKeys, RelationKey selectedRelKey) : base(relKeys, selectedRelKey) { }

        public TELRILORMapDetailPage(Trip trip, List<TripViewModel> tripViewModels, Line excludedLine = null, bool enableTripPageFeatures = true)
            : base(trip, tripViewModels, excludedLine, enableTripPageFeatures) { }

        public TELRILORMapDetailPage(Odv odv, Line line, List<Odv> stops) : base(odv, line, stops) { }

        public TELRILORMapDetailPage(Line line, List<Odv> stops) : base(line, stops) { }

        /// <summary>
        /// Adds an InfoCenter button in front of the base toolbar items.
        /// </summary>
        protected override void UpdateToolbar() {
            // Runs first so that _toolbarItems already holds the base entries when the InfoCenter
            // button goes in ahead of them.
            base.UpdateToolbar();

            var infoCenterButton = new Com.Evletro.Common.Views.Utils.EvletroToolbarItem(Com.Evletro.Common.I18n.I18n.Get("Title_InfoCenter"), Com.Evletro.Common.Util.Helpers.ImageHelper.GetIconPath(
                    "toolbar_infocenter"), delegate {
                        // Trip takes precedence over Line; when neither is set the button does
                        // nothing.
                        if(Trip != null) {
                            // The section switch comes before the push, in both branches, so the
                            // new detail page lands in the InfoCenter section.
                            Com.Evletro.Common.Page.NavigationManager.Instance.SwitchToSection(Com.Evletro.Common.Util.AppConfig.SidebarMenuEntry.INFOCENTER);
                            // Both pushes use the flags true, true, unlike the departure and trip
                            // result pages.
                            Com.Evletro.Common.Page.NavigationManager.Instance.PushAsync(new Com.Evletro.InfoCenter.Pages.InfoCenterDetailPage(Com.Evletro.InfoCenter.PageControllers.InfoCenterPageController.InfoCenterListMode.Trips, trip: Trip), true, true);
                        } else if(Line != null) {
                            Com.Evletro.Common.Page.NavigationManager.Instance.SwitchToSection(Com.Evletro.Common.Util.AppConfig.SidebarMenuEntry.INFOCENTER);
                            // Lines mode passes the page's Line through the named line argument,
                            // where the trip branch passes Trip through the named trip argument.
                            Com.Evletro.Common.Page.NavigationManager.Instance.PushAsync(new Com.Evletro.InfoCenter.Pages.InfoCenterDetailPage(Com.Evletro.InfoCenter.PageControllers.InfoCenterPageController.InfoCenterListMode.Lines, line: Line), true, true);
                        }
                        
                    });

            // The automation id is used to locate this button in UI tests.
            infoCenterButton.SetAutomationProperties("MapDetailPage.ActionMenuItemView.InfoCenter", Com.Evletro.Common.I18n.I18n.Get("Title_InfoCenter"));

            // Index 0 places the button before every item the base call added.
            _toolbarItems.Insert(0, infoCenterButton);

            // The list is applied again here because the base call built the toolbar before the
            // button existed.
            Com.Evletro.Common.Views.Utils.ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }
    }
}
