/*
 * Drives a launched app's ticket list for one planned trip against a local stub add-on ticket
 * server. The constructor starts the stub and maps the transit host to its port through
 * EVLETRO_HOSTS. It then plans Central Station to Harbour through the text screen and opens the
 * ticket list by tapping the zone count, so every test starts on that page. One test walks the
 * season ticket choice and its add-on offers. The other checks the list sections, the multi-ride
 * display and the validation request URL.
 */
using System;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Template.Page;
using Evletro.Companion.Controller.Page;
using JalroNor.Http;
using JalroNor.Start;
using Xamarin.Forms.Platform.Text;
using Xunit;
using AddOnTicketServer = Stubs.Efa.AddOnTicketServer;
using EfaServer = Stubs.Efa.EfaServer;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class TicketTests : AppTest
    {
        readonly AddOnTicketServer _addOn = new AddOnTicketServer();
        readonly TextScreen _screen;

        // Central Station (zone 100) to Harbour (zone 300) at 10:00, on the ticket list of its first trip.
        public TicketTests()
        {
            Environment.SetEnvironmentVariable("EVLETRO_HOSTS", Environment.GetEnvironmentVariable("EVLETRO_HOSTS")
                + ",www.transit.example=http://127.0.0.1:" + _addOn.Start());
            _screen = new TextScreen(Program.Launch());
            foreach (var (field, stop) in new[] { ("Von", "Central Station"), ("Nach", "Harbour") })
            {
                _screen.Tap(field);
                _screen.Type("Haltestelle, Adresse oder Ort", stop);
                // The stop search answers asynchronously, so this waits for a suggestion showing
                // the stop after a comma before tapping it.
                MainThread.RunUntil(() => _screen.Render().Contains(", " + stop));
                _screen.Tap(stop);
            }
            _screen.Type("TripResultPage.TimePicker", "10:00");
            _screen.Tap("Verbindung suchen");
            // "| 2 Zonen" is how the trip row renders its ticket column; waiting for it ensures
            // the search finished before the tap.
            MainThread.RunUntil(() => _screen.Render().Contains("| 2 Zonen"));
            _screen.Tap("2 Zonen");
        }

        public override void Dispose()
        {
            _addOn.Stop();
            base.Dispose();
        }

        /// <summary>
        /// Polls the rendering through the main thread loop and returns whether the text appeared,
        /// hence the Assert.True wrappers.
        /// </summary>
        bool Shows(string text) => MainThread.RunUntil(() => _screen.Render().Contains(text));

        [Fact]
        public void ATripsTicketsOfferTheShopAndTheAddOnTicketsOfTheChosenSeasonTicket()
        {
            _screen.Tap("Anschlussfahrkarten (Zonen 2)");
            Assert.True(Shows("Keine Zeitkarte gewählt]\nAnschlussfahrkarte (Erw.) - online\nOhne Anschlussfahrten-Auskunft direkt kaufen\nAnschlussfahrkarte (Kind) - online"));
            _screen.Tap("Kaufen");
            // Kaufen opens a URI instead of a page; the last URI recorded by the text platform
            // must hold the shop path and id, with the value after gueltig= left unchecked.
            Assert.StartsWith("https://shop.transit.example/fahrplanauskunft?id=1055001&gueltig=", Xamarin.Forms.Platform.Text.Forms.OpenedUris.Last().ToString());

            // Season tickets go straight into the ticketing manager's stored list, reached by
            // casting to the EOS manager type; the picker then lists them by name.
            var seasonTickets = ((EOS.EOSTicketingManager)AppConfig.Instance.TicketingManager).ManagerHelper().StoredSeasonTickets;
            seasonTickets.Add(new SeasonTicket { Id = "A1", Name = "Abo Jalro", PriceLevel = "1", Zones = { "100" } });
            seasonTickets.Add(new SeasonTicket { Id = "A3", Name = "Abo Netz", PriceLevel = "3", Zones = { "100", "200", "300" } });
            _screen.Tap("Keine Zeitkarte gewählt");
            _screen.Tap("Abo Jalro");
            // Abo Jalro covers only zone 100, so the 100 to 300 trip still needs add-on tickets at
            // its price level 1. Abo Netz covers 100, 200 and 300, so the page reports that it is
            // valid for the whole trip.
            Assert.True(Shows("[Zeitkarte: Abo Jalro]\nAnschlussfahrschein Erwachsener\nPreisstufe 1 (Zeitkarte Abo Jalro gewählt)\n2,90 €"));
            Assert.Contains("Anschlussfahrschein Kind\nPreisstufe 1 (Zeitkarte Abo Jalro gewählt)\n1,50 €", _screen.Render());

            _screen.Tap("Zeitkarte: Abo Jalro");
            Assert.Contains("Abo Jalro (gewählt)", _screen.Render());
            _screen.Tap("Abo Netz");
            Assert.True(Shows("[Zeitkarte: Abo Netz]\nIhre Zeitkarte gilt für die ganze Fahrt\nEinzelfahrkarten"));
        }

        /// <summary>
        /// Wraps the validation request so the tests can read the URL that GenerateUrl builds.
        /// </summary>
        class Request : ConnectionTicketValidationRequest
        {
            public Request(SeasonTicket seasonTicket, Trip trip) : base(seasonTicket, trip) { }
            public string Url => GenerateUrl();
        }

        [Fact]
        public void TheListIsSectionedByTicketListAndShowsMultiRideTicketsByTheRide()
        {
            var trip = ((TripTicketListPage)NavigationManager.Instance.NavigationPage.CurrentPage).Trip;
            var sections = TripTicketPageController.CreateInstance(trip).GetSectionizedTickets(AppConfig.Instance.Ticket_List, trip.Tickets);
            Assert.Equal(new[] { "Ticket_NormalPrices", "Ticket_CommunterFares", "Ticket_Zones" }, sections.Keys);
            // Skip(4).Take(4) checks entries five to eight of the normal prices section; the "(pro
            // Fahrt)" entry exists in the data even though the page never renders it.
            Assert.Equal("TagesTicket Plus,TagesTicket Solo,4er-Ticket (pro Fahrt),4er-Ticket (Ticketpreis)", string.Join(",", sections["Ticket_NormalPrices"].Skip(4).Take(4).Select(t => t.Key)));
            Assert.Equal(new[] { "7-Tage-MobiCard", "31-Tage-MobiCard", "9-Uhr-MobiCard", "JahresAbo" }, sections["Ticket_CommunterFares"].Select(t => t.Key));
            Assert.Empty(sections["Ticket_Zones"]);

            string page = _screen.Render();
            Assert.Contains("4er-Ticket (Ticketpreis)\n4 Fahrten, übertragbar 14,00 €\nIm Onlineshop bestellen\n1 Fahrt = 3,50 €\n[Kaufen]", page);
            Assert.Contains("10er-Streifenkarte (Ticketpreis)\n10 Fahrten, übertragbar 13,50 €\nIm Onlineshop bestellen\n2 Streifen = 2,70 €", page);
            Assert.DoesNotContain("(pro Fahrt)", page);

            // With the planned trip, the ride parameters carry 2, 2 and zones 100,300 ahead of the
            // season ticket's level and zone. An empty Trip leaves every ride parameter blank
            // while the season ticket part stays the same.
            Assert.EndsWith("?Ride_SingleTicket=2&Ride_CommuterTicket=2&Ride_Zones=100,300&CommuterTicket=1&CommuterTicket_Zones=100",
                new Request(new SeasonTicket { PriceLevel = "1", Zones = { "100" } }, trip).Url);
            Assert.EndsWith("?Ride_SingleTicket=&Ride_CommuterTicket=&Ride_Zones=&CommuterTicket=1&CommuterTicket_Zones=100",
                new Request(new SeasonTicket { PriceLevel = "1", Zones = { "100" } }, new Trip()).Url);
        }
    }
}
