using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Pages;
using JalroNor.Start;
using EfaServer = Stubs.Efa.EfaServer;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    /// <summary>
    /// These tests share the process-wide settings and singletons with the other test classes in
    /// this collection, so they must not run in parallel with them.
    /// </summary>
    [Collection("ProfileManager")]
    public class DisruptionTests : AppTest
    {
        // "mot name" of each line shown, from the line icon's id and the name below it.
        static string Shown(TextScreen screen)
        {
            // Index 25 is the length of "[DisruptionPage.Image.Mot", so the text up to "]" is the
            // mode id, which is paired with the name on the next row. For example
            // "[DisruptionPage.Image.Mot5]" followed by "Bus 12" gives "5 Bus 12"; filter icons
            // are skipped.
            var rows = screen.Render().Split('\n').Select(r => r.Trim()).ToList();
            return string.Join(", ", rows.Select((r, i) => r.StartsWith("[DisruptionPage.Image.Mot") && !r.Contains("Filter") ? r.Substring(25, r.IndexOf(']') - 25) + " " + rows[i + 1] : null).Where(r => r != null));
        }

        [Fact]
        public void DisruptionsShowByModeAndLineAndTheFiltersDecideWhich()
        {
            var screen = new TextScreen(Program.Launch());
            screen.Menu();
            screen.Tap(I18n.Get("Title_Disruptions"));
            // The disruptions arrive asynchronously, so the checks wait until Bus 640 has been
            // rendered.
            MainThread.RunUntil(() => screen.Render().Contains("Bus 640"));

            Assert.Equal("0 Regional train R3, 4 Tram 1, 5 Bus 12, 5 Bus 640", Shown(screen));
            Assert.DoesNotContain("Call bus 901", screen.Render());
            Assert.DoesNotContain("Vikby: market day", screen.Render());
            Assert.Equal("Bus 640: diversion at Harbour", AddInfoManager.Instance.GetNotesAtStop("9002002").Single().Header);

            // Tapping filter 5 hides both bus lines.
            screen.Tap("DisruptionPage.Image.MotFilter5");
            Assert.Equal("0 Regional train R3, 4 Tram 1", Shown(screen));

            screen.Tap("R3: delays after a signal fault");
            Assert.Contains("Trains run up to 20 minutes late.", screen.Render());

            // The second date-time filter option brings in R3's replacement-bus note and drops the
            // note shown for the current time.
            screen.Type(I18n.Get("DisruptionPage_DateTimeFilter"), I18n.Get("Disruption_DateTimeFilter2"));
            Assert.Contains("R3: replacement buses", screen.Render());
            Assert.DoesNotContain("R3: delays after a signal fault", screen.Render());

            // With filters 0, 4 and 5 all off, no line is left and the page shows its
            // no-disruptions text.
            screen.Tap("DisruptionPage.Image.MotFilter0");
            screen.Tap("DisruptionPage.Image.MotFilter4");
            Assert.Equal("", Shown(screen));
            Assert.Contains(I18n.Get("DisruptionPage_NoDisruptions"), screen.Render());
        }

        [Fact]
        public void LinesAreMergedLeftOutAndOrderedByModeNumberAndNet()
        {
            Program.Launch();
            // Id is set to the number, so lines differ only by mode, number, net and direction.
            Line L(int mot, string number, string net = "tel", string dir = "H") => new Line { MotType = mot, Number = number, Id = number, Net = net, Direction = dir };
            var note = new Note
            {
                ValidFrom = DateTime.Now.AddHours(-1),
                ValidTo = DateTime.Now.AddHours(1),
                Lines = { L(6, "640"), L(5, "12"), L(5, "12", dir: "R"), L(5, "12", "vik"), L(0, "R3"), L(5, "9"), L(16, "X"), L(10, "901") },
            };

            var lines = DisruptionPage.GetDisruptionLines(new List<Note> { note });

            // Mode 6 (640) is listed as mode 5, and the two directions of tel 12 merge into one
            // line while vik 12 stays separate. Modes 16 and 10 are left out. Numbers sort by
            // value, so 9 comes before 12 and 640, not by text.
            Assert.Equal(new[] { "0 R3 tel", "5 9 tel", "5 12 tel", "5 12 vik", "5 640 tel" }, lines.Select(l => l.MotTypeOrCode + " " + l.Line.Number + " " + l.Line.Net));
        }
    }
}
