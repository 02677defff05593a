/*
 * Checks app start in an isolated data directory. Each test points XDG_DATA_HOME at a fresh temp
 * folder, so profile files written by one launch do not leak into another, and Dispose puts the
 * earlier value back. One test renders the menu as text and reads the sidebar titles. The other
 * seeds a profile setting before the first launch and checks that a launch removes it only once.
 */
using System;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Profile.File;
using Com.Evletro.Companion.Template;
using JalroNor.Start;
using Xamarin.Forms.Platform.Text;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class StartTests : IDisposable
    {
        /// <summary>
        /// Read once per test instance so Dispose can restore the caller's value, null included
        /// when the variable was unset.
        /// </summary>
        readonly string _savedDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");

        public StartTests()
        {
            // A new GUID per instance gives an empty data home, so every launch in the test begins
            // as a first run.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
        }

        public void Dispose() => Environment.SetEnvironmentVariable("XDG_DATA_HOME", _savedDataHome);

        [Fact]
        public void TheStartShowsTheMainPageWithTheNineSidebarEntries()
        {
            var app = Program.Launch();
            Assert.IsType<MainPage>(app.MainPage);

            var screen = new TextScreen(app);
            screen.Menu();
            // Sidebar entries render as lines starting with "- "; cutting those two characters
            // leaves the bare titles, compared in order.
            var entries = screen.Render().Split('\n').Where(l => l.StartsWith("- ")).Select(l => l.Substring(2)).ToArray();

            Assert.Equal(new[] { "Verbindungen", "Abfahrten", "Ticketshop", "Störungen", "InfoCenter", "Netzpläne", "Linien", "Einstellungen", "Info" }, entries);
        }

        [Fact]
        public void TheProfileMigrationRunsOnce()
        {
            new FileProfileManager(skipFirstSave: true).AddEfaSetting("lineRestriction", "1");
            Program.Launch();
            Assert.False(ProfileManager.Instance.HasEfaSetting("lineRestriction"));

            // After the first launch has removed it, the setting is added again in the same data
            // home; a second launch keeps it, which shows the migration does not repeat.
            ProfileManager.Instance.AddEfaSetting("lineRestriction", "1");
            Program.Launch();
            Assert.Equal("1", ProfileManager.Instance.GetEfaSetting("lineRestriction"));
        }
    }
}
