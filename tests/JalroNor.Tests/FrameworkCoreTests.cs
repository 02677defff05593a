/*
 * Pins down core helpers: timestamps in milliseconds, the line mode fallback, natural sorting of
 * line numbers, text lookup falling back to its key, where the profile file is kept, and host
 * remapping through EVLETRO_HOSTS. Tests that change an environment variable put the old value
 * back in a finally block. The "ProfileManager" collection keeps this class from running in
 * parallel with the others that touch shared profile state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.Evletro.Common.Comparers;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Profile.File;
using Com.Evletro.Common.Util.Helpers;
using Xunit;
using I18n = Com.Evletro.Common.I18n.I18n;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class FrameworkCoreTests
    {
        [Fact]
        public void StampsAreMillisecondsSinceYearOne()
        {
            // DateTime.Ticks counts 100 ns units from the start of year one, so dividing by 10000
            // yields milliseconds, which GetTimeString formats back to the same minute.
            long stamp = new DateTime(2024, 5, 6, 7, 8, 0).Ticks / 10000;
            Assert.Equal("20240506 0708", DateTimeHelper.GetTimeString(stamp, "yyyyMMdd HHmm"));
        }

        [Fact]
        public void MotTypeOrCodeTakesTheTypeElseTheCode()
        {
            Assert.Equal(2, new Line { MotType = 2, MotCode = 5 }.MotTypeOrCode);
            // With MotType left unset, the result falls back to MotCode.
            Assert.Equal(5, new Line { MotCode = 5 }.MotTypeOrCode);
        }

        [Fact]
        public void LinesSortInNaturalOrder()
        {
            // Digit runs compare as numbers, so "2" sorts before "10" and "10" before "10a", while
            // "N1", starting with a letter, comes last.
            var lines = new[] { "N1", "10a", "2", "10", "1" }.Select(n => new Line { Number = n }).ToList();
            lines.Sort(new NaturalOrderComparerForLines());
            Assert.Equal(new[] { "1", "2", "10", "10a", "N1" }, lines.Select(l => l.Number));
        }

        [Fact]
        public void I18nGivesTheKeyWhenThereIsNoText()
        {
            // The keys carry the class name because I18n.Texts is static and shared by every test.
            Assert.Equal("FrameworkCoreTests_NoText", I18n.Get("FrameworkCoreTests_NoText"));
            I18n.Texts["FrameworkCoreTests_Text"] = "Abfahrt";
            Assert.Equal("Abfahrt", I18n.Get("FrameworkCoreTests_Text"));
        }

        [Fact]
        public void TheProfileFileKeepsSettingsAcrossStarts()
        {
            string saved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            // FileProfileManager finds its folder through XDG_DATA_HOME; a fresh temp folder
            // isolates the file, and the finally block deletes it.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
            try
            {
                // Two separate instances act as two app starts: the second reads what the first
                // wrote.
                new FileProfileManager(skipFirstSave: true).AddAppSetting("MainSeasonTicket", "ST-7");

                Assert.True(File.Exists(Path.Combine(folder, "JalroNor", "profile.json")));
                Assert.Equal("ST-7", new FileProfileManager(skipFirstSave: true).GetAppSetting("MainSeasonTicket"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", saved);
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void EvletroHostsMapsSchemeAndHost()
        {
            string saved = Environment.GetEnvironmentVariable("EVLETRO_HOSTS");
            try
            {
                // The value is a comma-separated list of host=base pairs; MapUrl replaces scheme
                // and host and keeps path and query.
                Environment.SetEnvironmentVariable("EVLETRO_HOSTS", "journey-backend.example=http://127.0.0.1:5100,www.transit.example=http://127.0.0.1:5101");
                Assert.Equal("http://127.0.0.1:5100/efa_ca/XML_JOURNEY_REQUEST?a=1",
                    HttpRequest.MapUrl("https://journey-backend.example/efa_ca/XML_JOURNEY_REQUEST?a=1"));
                Assert.Equal("https://other.example/x", HttpRequest.MapUrl("https://other.example/x"));
                // Once the variable is cleared, a host that was mapped before passes through
                // unchanged, so the mapping follows the variable's current value.
                Environment.SetEnvironmentVariable("EVLETRO_HOSTS", null);
                Assert.Equal("https://www.transit.example/api", HttpRequest.MapUrl("https://www.transit.example/api"));
            }
            finally
            {
                Environment.SetEnvironmentVariable("EVLETRO_HOSTS", saved);
            }
        }
    }
}
