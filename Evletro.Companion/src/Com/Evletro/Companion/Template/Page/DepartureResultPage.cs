using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Controller.Page;
using Com.Evletro.Companion.Views;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The departures section: the departure header above the departures of the current origin.
    /// </summary>
    public class DepartureResultPage : EvletroAnchorPage
    {
        public static Type TEMPLATE_TYPE = typeof(DepartureResultPage);

        public static DepartureResultPage CreateInstance()
        {
            return (DepartureResultPage)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public static DepartureResultPage CreateInstance(Odv departurePoint, bool clearLinePlatformFilters)
        {
            return (DepartureResultPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { departurePoint, clearLinePlatformFilters });
        }

        protected DeparturePageController _departurePageController = new DeparturePageController();
        protected List<EvletroToolbarItem> _toolbarItems;

        public DepartureResultPage()
        {
            Title = I18n.Get("Title_Departures");
            UpdateToolbar();
        }

        public DepartureResultPage(Odv departurePoint, bool clearLinePlatformFilters = true) : this()
        {
            _departurePageController.CurrentOrigin = departurePoint;
        }

        protected override View CreatePageLayout()
        {
            return new StackLayout { Children = { DeparturePageHeaderView.CreateInstance(DeparturePageType.DepartureResultPage, true) } };
        }

        /// <summary>
        /// Builds the toolbar items anew and shows them.
        /// </summary>
        protected virtual void UpdateToolbar()
        {
            _toolbarItems = new List<EvletroToolbarItem>();
            ToolbarHelper.UpdateToolbar(this, _toolbarItems);
        }
    }
}
