/*
 * Drives the launched app through its text-rendered screen to check the history of picked stops,
 * searched trips and opened lines. It covers what a search records, how a relaunch lists it, and
 * that "Verlauf löschen" in the settings clears it. Within a test, a new TextScreen over
 * Program.Launch acts as a restart.
 */
using System.Linq;
using JalroNor.Start;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class HistoryTests : AppTest
    {
        const string Trip = "Jalro, Town Hall → Jalro, Central Station";

        /// <summary>
        /// List rows render with a "- " prefix, which is stripped.
        /// </summary>
        static string[] Rows(TextScreen screen) =>
            screen.Render().Split('\n').Where(r => r.StartsWith("- ")).Select(r => r.Substring(2)).ToArray();

        static TextScreen SearchTrip()
        {
            var screen = new TextScreen(Program.Launch());
            // Each field opens the stop finder, where the query is typed and the matching "Jalro,
            // ..." row is tapped.
            foreach (var (field, stop) in new[] { ("TripResultPage.Origin", "Town Hall"), ("TripResultPage.Destination", "Central Station") })
            {
                screen.Tap(field);
                screen.Type("StopFinderPage.SearchBar", stop);
                screen.Tap("Jalro, " + stop);
            }
            screen.Tap("TripResultPage.Search");
            return screen;
        }

        [Fact]
        public void PickedStopsAndSearchedTripsAreListedAfterARestartAndPickedFromThere()
        {
            SearchTrip();
            var screen = new TextScreen(Program.Launch());
            Assert.True(screen.Tap(Trip));
            Assert.Contains("[Von: Jalro, Town Hall]\n[Nach: Jalro, Central Station]", screen.Render());

            screen.Tap("TripResultPage.Origin");
            // The stop picked last, Central Station, is listed first.
            Assert.Equal(new[] { "Jalro, Central Station", "Jalro, Town Hall" }, Rows(screen));
            screen.Tap("Jalro, Central Station");
            Assert.Contains("[Von: Jalro, Central Station]", screen.Render());
        }

        [Fact]
        public void ClearingTheHistoryEmptiesStopsTripsAndLines()
        {
            var screen = SearchTrip();
            screen.Menu();
            screen.Tap("Linien");
            // Lines load asynchronously, so the main thread is pumped until all four rows are
            // there; tapping one then puts it in the line history.
            MainThread.RunUntil(() => Rows(screen).Length == 4);
            screen.Tap("1 · North Park");
            screen.Menu();
            screen.Tap("Einstellungen");
            screen.Tap("Verlauf löschen");

            screen.Menu();
            screen.Tap("Linien");
            Assert.Equal(4, Rows(screen).Length);
            screen.Menu();
            screen.Tap("Verbindungen");
            Assert.DoesNotContain(Trip, screen.Render());
            screen.Tap("TripResultPage.Origin");
            Assert.Empty(Rows(screen));
        }
    }
}
