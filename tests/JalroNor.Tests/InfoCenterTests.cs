/*
 * Exercises the InfoCenter, where notification rules for lines, stops and connections are set up,
 * through the launched app. It covers subscribing, listing and deleting rules, and how saving
 * reacts to an incomplete selection, no network and a refused subscription. The helpers all work
 * on _screen, which OpenInfoCenter sets, so each test calls it first. The second test swaps the
 * app's InfoCenter controller for a refusing proxy and switches network access off and back on.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading.Tasks;
using Com.Evletro.InfoCenter;
using Com.Evletro.InfoCenter.ViewModels;
using Com.Evletro.Push;
using JalroNor.Start;
using EfaServer = Stubs.Efa.EfaServer;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class InfoCenterTests : AppTest
    {
        TextScreen _screen;

        /// <summary>
        /// Restores network access even when a test fails while it is switched off.
        /// </summary>
        public override void Dispose()
        {
            Connectivity.NetworkAccess = NetworkAccess.Internet;
            base.Dispose();
        }

        string OpenInfoCenter()
        {
            _screen = new TextScreen(Program.Launch());
            _screen.Menu();
            _screen.Tap("InfoCenter");
            return _screen.Render();
        }

        /// <summary>
        /// Taps the field that opens the stop finder, searches, and waits for the result row, since
        /// results arrive asynchronously.
        /// </summary>
        void PickStop(string selection, string text, string row)
        {
            _screen.Tap(selection);
            _screen.Type("StopFinderPage.SearchBar", text);
            TapWhenShown(row);
        }

        void TapWhenShown(string text)
        {
            // RunUntil pumps the main thread until the condition holds.
            MainThread.RunUntil(() => _screen.Render().Contains(text));
            _screen.Tap(text);
        }

        /// <summary>
        /// A connection's journeys are loaded after both stops are chosen; this waits until the
        /// view model has them.
        /// </summary>
        void WaitForJourneys() =>
            MainThread.RunUntil(() => ((InfoCenterDetailMainViewModel)_screen.CurrentPage.BindingContext).Journeys != null);

        [Fact]
        public void LinesStopsAndConnectionsAreSubscribedListedAndDeleted()
        {
            Assert.Contains("Noch keine Benachrichtigungen eingerichtet", OpenInfoCenter());

            _screen.Tap("Neue Linie");
            _screen.Tap("InfoCenterDetailPage.Label.Selection");
            TapWhenShown("12 · Church");
            // Switching off day7 and day1 leaves Monday to Friday.
            _screen.Tap("InfoCenterDetailPage.View.Days.Switch.day7");
            _screen.Tap("InfoCenterDetailPage.View.Days.Switch.day1");
            _screen.Type("Von", "07:00");
            _screen.Type("Bis", "09:00");
            _screen.Tap("Speichern");
            Assert.Contains("- Bus 12 | Mo - Fr,  07:00 - 09:00 Uhr  {Löschen}", _screen.Render());

            _screen.Tap("Haltestellen");
            _screen.Tap("Neue Haltestelle");
            PickStop("InfoCenterDetailPage.Label.Selection", "market", "Market Square");
            _screen.Tap("Speichern");
            Assert.Contains("- Jalro, Market Square  {Löschen}", _screen.Render());

            _screen.Tap("Verbindungen");
            _screen.Tap("Neue Verbindung");
            PickStop("Start wählen", "central", "Central Station");
            PickStop("Ziel wählen", "church", "Church");
            WaitForJourneys();
            _screen.Tap("Speichern");
            // A connection saved without touching days or times keeps the whole week and the whole
            // day.
            Assert.Contains("Jalro, Central Station | Nach | Norby, Church | Zeit | So - Sa 00:00 - 23:59 Uhr", _screen.Render());

            _screen.Tap("Haltestellen");
            _screen.ContextAction("Löschen", "Market Square");
            // The stop was the only one, so its tab is empty again.
            Assert.Contains("Noch keine Benachrichtigungen eingerichtet", _screen.Render());

            // After a relaunch, the line and the connection are still listed.
            Assert.Contains("Bus 12", OpenInfoCenter());
            _screen.Tap("Verbindungen");
            Assert.Contains("Norby, Church", _screen.Render());
            var line = InfoCenterController.Instance.GetSubscribedLines().Result[0];
            // Times are stored as hhmm integers, 07:00 as 700. DaysOfWeek 62 is binary 0111110,
            // bits 1 to 5 set, the Mo - Fr days.
            Assert.Equal(("tel:12012", 700, 900, 62), (line.Key, line.Times[0].From, line.Times[0].To, line.Times[0].DaysOfWeek));
            var leg = InfoCenterController.Instance.GetSubscribedConnections().Result[0].Legs[0];
            Assert.Equal("tel:12012::H 9001001 9001003 9003001", leg.ServiceKey + " " + string.Join(" ", Array.ConvertAll(leg.Stops, s => s.Key)));
        }

        /// <summary>
        /// Forwards every call to Real except those whose name starts with "Subscribe", which
        /// return a task faulted with a 500 ErrorException.
        /// </summary>
        public class Refusing : DispatchProxy
        {
            public IController Real;

            protected override object Invoke(MethodInfo method, object[] args) => method.Name.StartsWith("Subscribe")
                ? Task.FromException(new ErrorException(new Error(500, "refused", "push: refused")))
                : method.Invoke(Real, args);
        }

        [Fact]
        public void SaveWaitsForACompleteSelectionAndReportsNoNetworkAndRefusals()
        {
            OpenInfoCenter();
            _screen.Tap("Verbindungen");
            _screen.Tap("Neue Verbindung");
            PickStop("Start wählen", "harbour", "Harbour");
            PickStop("Ziel wählen", "university", "University");
            WaitForJourneys();
            _screen.Tap("Speichern");
            // The page still shows its "Neue Regel" header, so the save was not taken.
            Assert.StartsWith("== Neue Regel ==", _screen.Render());

            _screen.Back();
            _screen.Tap("Linien");
            _screen.Tap("Neue Linie");
            _screen.Tap("Speichern");
            Assert.StartsWith("== Neue Regel ==", _screen.Render());
            _screen.Tap("InfoCenterDetailPage.Label.Selection");
            TapWhenShown("R3 · Station");

            Connectivity.NetworkAccess = NetworkAccess.None;
            _screen.Tap("Speichern");
            Assert.Contains("Keine Netzverbindung", _screen.Render());

            Connectivity.NetworkAccess = NetworkAccess.Internet;
            var config = JalroNorAppConfig.Instance;
            var refusing = DispatchProxy.Create<IController, Refusing>();
            ((Refusing)(object)refusing).Real = config.InfoCenterController;
            // The proxy replaces the app's controller so that the page's save goes through it.
            config.InfoCenterController = refusing;
            _screen.Tap("Speichern");
            Assert.Contains("Das hat leider nicht geklappt", _screen.Render());
            // The refused subscription left no line stored in the real controller.
            Assert.Empty(((Refusing)(object)refusing).Real.GetSubscribedLines().Result);
        }
    }
}
