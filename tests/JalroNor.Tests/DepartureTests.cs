using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Controller.Page;
using JalroNor.Start;
using EfaServer = Stubs.Efa.EfaServer;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    /// <summary>
    /// The environment variables and singletons such as ProfileManager.Instance and
    /// AddInfoManager.Instance are process-wide, so tests in this collection run one at a time to
    /// avoid overwriting each other's state.
    /// </summary>
    [Collection("ProfileManager")]
    public class DepartureTests : AppTest
    {
        // A tram and a bus leaving Square every 10 minutes all day, so the next hour has departures at any
        // time of the test; Depot has none.
        const string Network = @"{ ""stops"": [
  { ""id"": ""1"", ""gid"": ""g1"", ""name"": ""Square"", ""place"": ""Jalro"" }, { ""id"": ""2"", ""gid"": ""g2"", ""name"": ""Park"", ""place"": ""Jalro"" },
  { ""id"": ""3"", ""gid"": ""g3"", ""name"": ""Depot"", ""place"": ""Jalro"" } ], ""lines"": [
  { ""net"": ""tel"", ""branch"": ""01"", ""lineId"": ""001"", ""project"": ""j"", ""number"": ""1"", ""name"": ""Tram 1"", ""mot"": 4,
    ""first"": ""0000"", ""last"": ""2350"", ""every"": 10, ""stops"": [ { ""id"": ""1"", ""min"": 0 }, { ""id"": ""2"", ""min"": 4 } ] },
  { ""net"": ""tel"", ""branch"": ""12"", ""lineId"": ""012"", ""project"": ""j"", ""number"": ""12"", ""name"": ""Bus 12"", ""mot"": 5,
    ""first"": ""0005"", ""last"": ""2355"", ""every"": 10, ""stops"": [ { ""id"": ""1"", ""min"": 0 }, { ""id"": ""2"", ""min"": 6 } ] } ],
  ""disruptions"": [ { ""id"": ""D1"", ""subnetwork"": ""telrilor"", ""provider"": ""telrilor"", ""fromHours"": -1, ""toHours"": 2,
    ""title"": ""Park: stop moved"", ""text"": ""Road works."", ""lines"": [ ""tel:12012"" ], ""stops"": [ ""2"" ] } ] }";

        public DepartureTests() : base(new EfaServer(NetworkFile())) { }

        static string NetworkFile()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, Network);
            return path;
        }

        /// <summary>
        /// Only list rows are rendered with a leading "- "; the prefix is dropped so a row can be
        /// tapped by its own text.
        /// </summary>
        static string[] Rows(TextScreen screen) =>
            screen.Render().Split('\n').Where(r => r.StartsWith("- ")).Select(r => r.Substring(2)).ToArray();

        /// <summary>
        /// Each wait is needed because the search and the departure load finish asynchronously. The
        /// second wait also ends on "Keine Abfahrten", so a stop with no departures such as Depot
        /// returns instead of waiting forever.
        /// </summary>
        static TextScreen Open(string stop)
        {
            var screen = new TextScreen(Program.Launch());
            screen.Menu();
            screen.Tap("Abfahrten");
            screen.Tap("Von");
            screen.Type("Haltestelle, Adresse oder Ort", stop);
            MainThread.RunUntil(() => Rows(screen).Contains("Jalro, " + stop));
            screen.Tap("Jalro, " + stop);
            MainThread.RunUntil(() => Rows(screen).Length > 0 || screen.Render().Contains("Keine Abfahrten"));
            return screen;
        }

        [Fact]
        public void AStopShowsItsDeparturesByModeTheLineOfOneAndItsInfoCenterForm()
        {
            var screen = Open("Square");
            var all = Rows(screen);
            Assert.Contains(all, r => r.EndsWith("| 12 | Park"));
            // Filter Mot4 matches Tram 1's mot 4, so every bus row is dropped; the list must still
            // be non-empty and shorter than before.
            screen.Tap("DepartureResultPage.DepartureFilter.Mot4");
            var trams = Rows(screen);
            Assert.True(trams.Length > 0 && trams.Length < all.Length && trams.All(r => r.EndsWith("| 1 | Park")));

            screen.Tap(trams[0]);
            Assert.StartsWith("== Abfahrt ==", screen.Render());
            screen.Tap("Linieninfo anzeigen");
            // The line info lists the line's stops in route order, Square at minute 0 and then
            // Park.
            Assert.True(MainThread.RunUntil(() => Rows(screen).SequenceEqual(new[] { "Jalro, Square", "Jalro, Park" })));

            // Two Back steps leave the line info and the departure detail before the InfoCenter
            // button is tapped; the form it opens starts with the stop filled in.
            screen.Back();
            screen.Back();
            screen.Tap("InfoCenter");
            Assert.StartsWith("== Neue Regel ==\nHaltestelle\nSquare", screen.Render());
        }

        [Fact]
        public void TheNotesLoadedAtTheStartShowInADeparturesDetailAndItsMapShowsStopAndLine()
        {
            AddInfoManager.Instance.Notes = new List<Note>();
            var screen = Open("Square");
            screen.Tap(Rows(screen).First(r => r.EndsWith("| 12 | Park")));
            Assert.Contains("Park: stop moved", screen.Render());
            screen.Tap("Auf der Karte zeigen");
            Assert.Contains("== Karte ==\ntoolbar: [InfoCenter]\nJalro, Square\nBus 12 → Park", screen.Render());
        }

        [Fact]
        public void AStopWithoutDeparturesInTheHourShowsTheNoResultsText()
        {
            var screen = Open("Depot");
            Assert.Contains("Keine Abfahrten in der nächsten Stunde", screen.Render());
            Assert.Empty(Rows(screen));
        }

        [Fact]
        public void FiveAndSixMakeOneFilterThatKeepsBoth()
        {
            var departures = new[] { 4, 6, 0 }.Select(mot => new Departure { Line = new Line { MotType = mot } }).ToList();
            // Filters are made only for modes that have departures, in the order of the given
            // list. Modes 1, 2, 3 and 7 have none, and 6 has no filter of its own but joins the
            // 5,6 group, which gives "0", "4" and "5,6".
            var filters = DeparturePageController.CreateMotFilters(new List<int> { 1, 0, 2, 3, 4, 5, 7 }, new List<List<int>> { new List<int> { 5, 6 } }, departures);
            Assert.Equal(new[] { "0", "4", "5,6" }, filters.Select(f => string.Join(",", f.Mots)));
            // With no filter active, the same list instance is returned unfiltered.
            Assert.Same(departures, DeparturePageController.FilterByMot(departures, filters));

            // Turning on the 5,6 group keeps departures of either mode; only the mot 6 one exists.
            filters[2].IsActive = true;
            Assert.Equal(6, DeparturePageController.FilterByMot(departures, filters).Single().Line.MotType);
        }

        /// <summary>
        /// Exposes the protected URL for a fixed stop and a fixed time of 17:05 on 2025-03-04.
        /// </summary>
        class Urls : DepartureRequest
        {
            public Urls() : base(new Odv { Id = "9001001" }, new DateTime(2025, 3, 4, 17, 5, 0), null) { }
            public string Url => GenerateUrl();
        }

        [Fact]
        public void TheRequestAsksForTheHourFromItsTimeWithRealtimeAsSetAndTheEfaSettings()
        {
            // Launch is needed for the app settings the URL reads; with the default, realtime is
            // on.
            Program.Launch();
            Assert.Matches(@"/XML_DM_REQUEST\?language=\w+&outputFormat=JSON&type_dm=stop&name_dm=9001001&itdDate=20250304&itdTime=1705&timeSpan=60"
                + "&mode=direct&useRealtime=1&realDesc=2&.*&inclMOT_5=1&.*&macromobile=true&macromobileDM=true$", new Urls().Url);

            // The single UseRealtime setting switches both useRealtime and realDesc to 0.
            ProfileManager.Instance.AddAppSetting("UseRealtime", "0");
            Assert.Contains("&useRealtime=0&realDesc=0&", new Urls().Url);
        }
    }
}
