/*
 * Plans trips through a text rendering of the launched app and checks the results, trip detail,
 * map and InfoCenter subscription. It also checks the ticket texts built by the ticketing
 * customizer. Plan reuses one screen per test, fills in origin, destination and time, then
 * searches. It waits for a result row, a no-connection message or a same-stop message and returns
 * the text it last rendered. The customizer tests build Trip and Ticket objects by hand and
 * flatten the returned views into label texts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Com.Evletro.InfoCenter.ViewModels;
using JalroNor.Start;
using JalroNor.Views;
using EfaServer = Stubs.Efa.EfaServer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class TripTests : AppTest
    {
        TextScreen _screen;

        string Plan(string origin, string destination, string time)
        {
            // Created on the first call only, so a second Plan in the same test continues from the
            // screen the first one left.
            _screen ??= new TextScreen(Program.Launch());
            foreach (var (field, stop) in new[] { ("TripResultPage.Origin", origin), ("TripResultPage.Destination", destination) })
            {
                _screen.Tap(field);
                _screen.Type("StopFinderPage.SearchBar", stop);
                _screen.Tap(stop);
            }
            _screen.Type("TripResultPage.TimePicker", time);
            _screen.Tap("TripResultPage.Search");
            string screen = null;
            // screen is assigned inside the condition, so the text that satisfied it is returned
            // without rendering again. The markers match a result row, "Keine Verbindung" and the
            // "gleich" of the same-stop message.
            MainThread.RunUntil(() => new[] { "- ", "Keine Verbindung", "gleich" }.Any((screen = _screen.Render()).Contains));
            return screen;
        }

        /// <summary>
        /// Same polling as Plan, with 5000 passed to RunUntil as its limit.
        /// </summary>
        bool Shows(string text) => MainThread.RunUntil(() => _screen.Render().Contains(text), 5000);

        [Fact]
        public void ATripIsPlannedOpenedOnItsMapAndSubscribed()
        {
            Assert.Contains("- 10:44 - 11:52 | 1:08 h, Umstiege: 1 | 1 | › | R3 | Fahrkarte | 3 Zonen", Plan("University", "Vikby, Station", "08:00"));
            _screen.Tap("10:44");
            Assert.Contains("11:30  Jalro, Central Station", _screen.Render());
            _screen.Tap("TripDetailPage.ActionMenuItemView.Map");
            _screen.Tap("MapDetailPage.ActionMenuItemView.InfoCenter");
            _screen.Tap("Speichern");
            Assert.True(Shows("Neue Linie hinzufügen"));
            _screen.Tap("Fahrten");
            Assert.True(Shows("10:44 - 11:52 | Von | Jalro, University | Nach | Vikby, Station | 1 | R3 | 1:08 h"));
        }

        [Fact]
        public void TheResultsInfoCenterButtonSubscribesTheConnection()
        {
            Plan("Central Station", "Vikby, Station", "08:00");
            _screen.Tap("DepartureResultPage.ActionMenuItemView.InfoCenter");
            // Waits until the InfoCenter view model has its journeys, so Speichern acts on a
            // loaded page.
            MainThread.RunUntil(() => ((InfoCenterDetailMainViewModel)_screen.CurrentPage.BindingContext).Journeys != null);
            _screen.Tap("Speichern");
            Assert.True(Shows("Neue Linie hinzufügen"));
            _screen.Tap("Verbindungen");
            Assert.True(Shows("Von | Jalro, Central Station | Nach | Vikby, Station"));
        }

        [Fact]
        public void TheSameStopTwiceOrNoTripShowsAMessage()
        {
            Assert.Contains("Start und Ziel sind gleich", Plan("Market Square", "Market Square", "08:00"));
            Assert.Contains("Keine Verbindung gefunden", Plan("Market Square", "Church", "23:50"));
        }

        /// <summary>
        /// Flattens a view tree depth first: a Label gives its text plus "|", a layout concatenates
        /// its children in order, and any other view gives nothing; labels "Fahrkarte" and "2
        /// Zonen" in one layout yield "Fahrkarte|2 Zonen|".
        /// </summary>
        static string Texts(View view) => view is Label label ? label.Text + "|" : view is Layout<View> layout ? string.Concat(layout.Children.Select(Texts)) : "";

        static Trip TripWith(params Ticket[] tickets) => new Trip { Tickets = tickets.ToList() };

        [Fact]
        public void TheOverviewShowsUnitsOrPriceOrNoNetworkFare()
        {
            _screen = new TextScreen(Program.Launch());
            var customizer = new TELRILORTicketingCustomizer();
            var single = new Ticket { Key = "SINGLE_TICKET", Fare = 2.9f, Units = "2", UnitName = "Zonen" };
            Assert.Equal("Fahrkarte|2 Zonen|", Texts(customizer.GetTicketInfoForTripOverview(TripWith(single), null)));

            // Turning off TripView_ShowTicketsUnitName switches the overview from units to the
            // fare, formatted with a decimal comma: 2.9f shows as "2,90 €".
            AppConfig.Instance.TripView_ShowTicketsUnitName = false;
            Assert.Equal("2,90 €  |", Texts(customizer.GetTicketInfoForTripOverview(TripWith(single), null)));

            // A trip with no tickets and FARES_ERROR_CODE set to FPBPR_NA gets the no-network-fare
            // text instead of a price.
            var outside = new Trip { GenericAttributes = new Dictionary<string, string> { ["FARES_ERROR_CODE"] = "FPBPR_NA" } };
            Assert.Equal("Kein Verbundtarif für diese Fahrt|", Texts(customizer.GetTicketInfoForTripOverview(outside, null)));
        }

        [Fact]
        public void TheDetailJoinsTheSurchargesOfTheTrip()
        {
            _screen = new TextScreen(Program.Launch());
            // Both tickets share the AST-Zuschlag key, so the detail joins them into one line
            // listing 1.5 and 2 in order as "1,50 €, 2,00 €", while the single ticket shows its
            // units.
            var trip = TripWith(new Ticket { Key = "SINGLE_TICKET", Units = "1", UnitName = "Zonen", Fare = 2.9f },
                new Ticket { Key = "AST-Zuschlag", Fare = 1.5f }, new Ticket { Key = "AST-Zuschlag", Fare = 2f });
            string texts = Texts(new TELRILORTicketingCustomizer().GetTicketInfoForTripDetailOverview(trip, null));
            Assert.Contains("|1 Zonen|", texts);
            Assert.Contains("|AST-Zuschlag: 1,50 €, 2,00 €|", texts);
        }
    }
}
