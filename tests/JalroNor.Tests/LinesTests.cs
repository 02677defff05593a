/*
 * Checks the line list of the launched app: loading the lines, a line's stops in both directions,
 * its map view and subscribing from there, and that a line opened from a departure is not added to
 * the history. The constructor empties GlobalDataManager's line list so each test starts without
 * lines left by another.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Template.Page;
using JalroNor.Start;
using EfaServer = Stubs.Efa.EfaServer;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class LinesTests : AppTest
    {
        /// <summary>
        /// These are the stops of Tram 1 in the direction of North Park; the opposite direction
        /// lists them reversed.
        /// </summary>
        readonly string[] _tram1 = { "Jalro, Central Station", "Jalro, Market Square", "Jalro, Town Hall", "Jalro, University", "Jalro, North Park" };

        public LinesTests()
        {
            GlobalDataManager.Instance.Lines = new List<Line>();
        }

        static string[] Rows(TextScreen screen) =>
            screen.Render().Split('\n').Where(r => r.StartsWith("- ")).Select(r => r.Substring(2)).ToArray();

        [Fact]
        public void ALineShowsItsStopsBothWaysOnTheMapAndIsSubscribedFromThere()
        {
            var screen = new TextScreen(Program.Launch());
            screen.Menu();
            screen.Tap("Linien");
            Assert.True(MainThread.RunUntil(() => Rows(screen).Length == 4));
            Assert.Contains("Fahrplan gültig vom 13.12.2026 bis 11.12.2027", screen.Render());

            screen.Tap("1 · North Park");
            // Stop sequences load asynchronously, hence the wait.
            Assert.True(MainThread.RunUntil(() => Rows(screen).SequenceEqual(_tram1)));
            screen.Tap("Gegenrichtung");
            Assert.True(MainThread.RunUntil(() => Rows(screen).SequenceEqual(_tram1.Reverse())));
            Assert.Contains("Tram 1 → Central Station", screen.Render());

            screen.Tap("Auf der Karte zeigen");
            // The map lists the stops of the direction shown, here the reversed one after
            // Gegenrichtung.
            Assert.Contains("== Karte ==\ntoolbar: [InfoCenter]\nTram 1\n" + string.Join("\n", _tram1.Reverse()), screen.Render());
            screen.Tap("InfoCenter");
            // Saving the rule that the map's InfoCenter button opens subscribes Tram 1, which then
            // shows as a "Tram 1 |" row.
            screen.Tap("Speichern");
            Assert.True(MainThread.RunUntil(() => Rows(screen).Any(r => r.StartsWith("Tram 1 |"))));

            screen.Menu();
            screen.Tap("Linien");
            Assert.Equal(new[] { "1 · Central Station", "1 · North Park", "12 · Church" }, Rows(screen).Take(3));
        }

        [Fact]
        public void ALineOpenedFromADepartureStaysOutOfTheHistory()
        {
            var screen = new TextScreen(Program.Launch());
            var line = new Line { Name = "Bus 12", Net = "tel", Branch = "12", Id = "012", Direction = "H" };
            // This tag keeps the line out of the profile's line history, which the last assert
            // checks.
            line.Tags.Add(Line.TAG_DONT_SAVE_IN_PROFILE);
            // The page is pushed directly on the navigation stack, and the screen renders whatever
            // page is on top.
            NavigationManager.Instance.PushAsync(new LinesStopSequencePage(line, "1", DateTime.Now));
            Assert.True(MainThread.RunUntil(() => Rows(screen).SequenceEqual(new[] { "Jalro, Central Station", "Jalro, Town Hall", "Norby, Church" })));
            Assert.Empty(ProfileManager.Instance.GetLineHistory());
        }
    }
}
