/*
 * Checks the settings page of the launched app and the settings model underneath. The tests cover
 * the groups shown, the realtime switch hiding its nested switch, the opening page and language
 * pickers, ticketing sign-in and sign-out, and how switch values are stored and turned into EFA
 * request parameters. Each test gets a new data folder, and Dispose puts back the shared AppConfig
 * and ProfileManager instances that a test may replace.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Basic;
using JalroNor.Start;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the original data folder, config
        /// and profile are captured before anything changes them.
        /// </summary>
        readonly string _savedDataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        readonly AppConfig _savedConfig = AppConfig.Instance;
        readonly ProfileManager _savedProfile = ProfileManager.Instance;

        public SettingsTests()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString()));
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", _savedDataHome);
            AppConfig.Init(_savedConfig);
            ProfileManager.Init(_savedProfile);
        }

        static TextScreen OpenSettings()
        {
            var screen = new TextScreen(Program.Launch());
            screen.Menu();
            screen.Tap("Einstellungen");
            return screen;
        }

        [Fact]
        public void TheSettingsPageShowsTheEightGroupsAndHidesRealDescWhileRealtimeIsOff()
        {
            var screen = OpenSettings();
            var text = screen.Render();
            foreach (var group in new[] { "Echtzeit", "Startseite", "Ticketing", "Suchoptionen", "Fußwege", "Verkehrsmittel", "Sonstiges", "Sprache" })
                Assert.Contains("\n" + group + "\n", text);
            Assert.Contains("SettingsPage.Switch.realDesc", text);

            // Turning realtime off removes its nested realDesc switch from the page and stores "0"
            // as an app setting.
            screen.Tap("SettingsPage.Switch.UseRealtime");
            Assert.DoesNotContain("SettingsPage.Switch.realDesc", screen.Render());
            Assert.Equal("0", ProfileManager.Instance.GetAppSetting("UseRealtime"));
        }

        [Fact]
        public void TheOpeningPageChosenIsTheOneTheNextStartOpens()
        {
            // The picker choice is stored and read by the next launch, which opens on Abfahrten.
            OpenSettings().Type("SettingsPage.Picker.OpeningPage", "Abfahrten");
            Assert.StartsWith("== Abfahrten ==", new TextScreen(Program.Launch()).Render());
        }

        [Fact]
        public void TheLanguageSwitchAsksFirstThenShowsTheSidebarInEnglish()
        {
            var screen = OpenSettings();
            // Choosing a language first asks for confirmation, and cancelling keeps the system
            // language.
            screen.Type("SettingsPage.Picker.Language", "Englisch");
            Assert.Contains("[Abbrechen]", screen.Render());
            screen.Tap("Abbrechen");
            Assert.Contains("<Sprache: Systemsprache>", screen.Render());

            screen.Type("SettingsPage.Picker.Language", "Englisch");
            screen.Tap("OK");
            Assert.Contains("<Language: English>", screen.Render());
            screen.Menu();
            Assert.Contains("- Settings", screen.Render());
            // I18n is static, so German is set back for the tests that follow.
            Com.Evletro.Common.I18n.I18n.SetLanguage("de");
        }

        [Fact]
        public void TheTicketingRowSignsInThroughTheTicketingServiceAndOut()
        {
            var screen = OpenSettings();
            screen.Tap("Nicht angemeldet");
            screen.Type("Benutzername", "anna");
            screen.Tap("Anmelden");
            Assert.Contains("Angemeldet als anna", screen.Render());

            // Tapping the signed-in row signs out, and the label changes asynchronously.
            screen.Tap("Angemeldet als anna");
            Assert.True(MainThread.RunUntil(() => screen.Render().Contains("Nicht angemeldet")));
        }

        [Fact]
        public void SwitchesStoreTheirValuesPerStorageKindAndTheNestedOnesApplyOnlyWhileOn()
        {
            // A fresh profile and config mean that only the group added below takes part in the
            // parameter string.
            ProfileManager.Init(new ProfileManager());
            var config = new AppConfig();
            AppConfig.Init(config);
            var realDesc = new SettingsSwitch("realDesc", Keys.Efa, true, "2", "0");
            var realtime = new SettingsSwitchPlus("UseRealtime", Keys.App, new List<ISettingsType> { realDesc }, true, "1", "0");
            // Mode 16 with 15 listed gives a single switch that sets inclMOT_16 and inclMOT_15
            // together.
            var mot = (SettingsSwitch)SettingsHelper.GetMotSettingSwitches(new List<MotSetting> { new MotSetting("16", new List<string> { "15" }, false, false) }).Single();
            config.Settings.Add(new SettingsGroup("Group", "listMode", new List<ISettingsType> { realtime, mot }));
            // UseRealtime is stored as an App setting and stays out of the string. realDesc gives
            // its on value 2 while realtime is on, and the mode switch, being off, gives 0 for
            // both codes.
            Assert.Equal("realDesc=2&inclMOT_16=0&inclMOT_15=0", SettingsHelper.GetEfaParameterString());

            // With realtime off, its nested realDesc gives its off value 0 although realDesc
            // itself was not switched, and turning the mode switch on writes 1 for both codes.
            realtime.IsOn = false;
            mot.IsOn = true;
            Assert.Equal("0", ProfileManager.Instance.GetAppSetting("UseRealtime"));
            Assert.False(ProfileManager.Instance.HasEfaSetting("UseRealtime"));
            Assert.Equal("1", ProfileManager.Instance.GetEfaSetting("inclMOT_15"));
            Assert.Equal("realDesc=0&inclMOT_16=1&inclMOT_15=1", SettingsHelper.GetEfaParameterString());
        }
    }
}
