/*
 * Checks two companion-layer pieces without launching the app. One is a transport-mode disruption
 * filter whose icon swaps between a plain and an "_active" image as it toggles. The other is the
 * ticket page controller, which groups tickets under the headers of an ordered ticket list.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Efa.Views.Disruption;
using Evletro.Companion.Controller.Page;
using Xamarin.Forms;
using Xunit;

namespace JalroNor.Tests
{
    public class FrameworkCompanionTests
    {
        [Fact]
        public void DisruptionMotFilterTogglesAndItsIconFollows()
        {
            var filter = new DisruptionMOTFilter(5, new List<int> { 5, 6 }, Keys.Disruption_MotFilterType + 5, false);
            // The icon is taken once before toggling, so the later asserts show that ToggleActive
            // updates this same Image in place.
            var icon = (Image)filter.GetView();

            filter.ToggleActive();

            Assert.True(filter.IsActive);
            Assert.Equal("DisruptionPage.Image.MotFilter5", icon.AutomationId);
            Assert.Equal("disruption_mot_5_active.png", ((FileImageSource)icon.Source).File);

            filter.ToggleActive();

            Assert.False(filter.IsActive);
            Assert.Equal("disruption_mot_5.png", ((FileImageSource)icon.Source).File);
        }

        [Fact]
        public void TicketsAreSplitIntoTheSectionsOfTheTicketList()
        {
            var single = new Ticket { Key = "SINGLE_TICKET" };
            var day = new Ticket { Key = "TagesTicket Solo" };
            var other = new Ticket { Key = "Unlisted" };
            // Entries in angle brackets become section keys without the brackets, and the other
            // entries pull in the ticket with that Key in list order. That is why day comes before
            // single although they were passed the other way round. "Solo 31" matches no ticket,
            // so the commuter section stays empty.
            string[] ticketList = { "<Ticket_NormalPrices>", "TagesTicket Solo", "SINGLE_TICKET", "<Ticket_CommunterFares>", "Solo 31", "<Ticket_Zones>" };

            var sections = new TripTicketPageController(new Trip()).GetSectionizedTickets(ticketList, new List<Ticket> { single, other, day });

            Assert.Equal(new[] { "Ticket_NormalPrices", "Ticket_CommunterFares", "Ticket_Zones" }, sections.Keys);
            Assert.Equal(new[] { day, single }, sections["Ticket_NormalPrices"]);
            Assert.Empty(sections["Ticket_CommunterFares"]);
        }
    }
}
