/*
 * Lists the tickets of one trip. CreateInstance builds whatever type TEMPLATE_TYPE holds, passing
 * the trip to its constructor. The constructor stores the trip, makes the ticket controller for it
 * with this page as listener, and only then calls InitTicketList. InitTicketList puts a scrollable
 * stack into _rootLayout with one TicketView per ticket of the trip, each bound to a
 * TicketViewModel of that ticket and trip. Commands from the controller are ignored here unless a
 * subclass overrides OnCommandTriggered.
 */
using System;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.ViewModels.Ticketing;
using Com.Evletro.Companion.Efa.Views.Tickets;
using Xamarin.Forms;
using TripTicketPageController = Evletro.Companion.Controller.Page.TripTicketPageController;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The tickets of a trip. Its controller is made for the trip before InitTicketList builds
    /// the list into _rootLayout.
    /// </summary>
    public class TripTicketListPage : EvletroAnchorPage, PageControllerListener
    {
        /// <summary>
        /// A subclass assigned here must have a public constructor taking a single Trip, since
        /// CreateInstance passes exactly that.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(TripTicketListPage);

        public static TripTicketListPage CreateInstance(Trip trip)
        {
            return (TripTicketListPage)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { trip });
        }

        protected StackLayout _rootLayout;
        protected TripTicketPageController _tripTicketPageController;

        public TripTicketListPage(Trip trip)
        {
            Title = I18n.Get("Title_Tickets");
            Trip = trip;
            // Made before InitTicketList, so an override of it can already use the controller.
            _tripTicketPageController = TripTicketPageController.CreateInstance(trip);
            _tripTicketPageController.ControllerListener = this;
            InitTicketList();
        }

        public Trip Trip { get; }

        protected override View CreatePageLayout()
        {
            _rootLayout = new StackLayout { Spacing = 0 };
            return _rootLayout;
        }

        protected virtual void InitTicketList()
        {
            var ticketsLayout = new StackLayout();
            // Tickets are shown in the order the trip holds them; a trip without tickets gives an
            // empty scroll view.
            foreach (Ticket ticket in Trip.Tickets)
            {
                TicketView ticketView = TicketView.CreateInstance();
                ticketView.BindingContext = TicketViewModel.CreateInstance(ticket, Trip);
                ticketsLayout.Children.Add(ticketView);
            }
            // Added as a child, so each call adds another scroll view below the first.
            _rootLayout.Children.Add(new ScrollView { Content = ticketsLayout });
        }

        public virtual void OnCommandTriggered(PageController source, EvletroCommand cmd)
        {
        }
    }
}
