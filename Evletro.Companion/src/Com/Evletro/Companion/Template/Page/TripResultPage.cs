using System;
using System.Collections.Generic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Controller.Page;
using Com.Evletro.Companion.Views;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The trips section: the trip option handle above the trips from the current origin to the
    /// current destination.
    /// </summary>
    public class TripResultPage : EvletroAnchorPage
    {
        public static Type TEMPLATE_TYPE = typeof(TripResultPage);

        public static TripResultPage CreateInstance()
        {
            return (TripResultPage)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        protected List<EvletroToolbarItem> _toolbarItems;

        protected TripPageController TripPageController { get; } = new TripPageController();

        public TripResultPage()
        {
            Title = I18n.Get("Title_Trips");
            UpdateToolbar();
        }

        protected override View CreatePageLayout()
        {
            return new StackLayout { Children = { TripResultOptionView.CreateInstance() } };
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
