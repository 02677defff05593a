using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.InfoCenter.Http.Journey;
using Com.Evletro.InfoCenter.ViewModels;
using Com.Evletro.Push;
using Stubs.Efa;
using Xamarin.Forms.Platform.Text;
using Xunit;

namespace JalroNor.Tests
{
    /// <summary>
    /// AppConfig, ProfileManager and EVLETRO_HOSTS are process-wide, so this class shares a
    /// collection with the app tests and does not run in parallel with them.
    /// </summary>
    [Collection("ProfileManager")]
    public class EfaRequestTests : IDisposable
    {
        /// <summary>
        /// The field initializers run before the constructor replaces the singletons, so these hold
        /// the previous instances that Dispose restores.
        /// </summary>
        readonly AppConfig _savedConfig = AppConfig.Instance;
        readonly ProfileManager _savedProfile = ProfileManager.Instance;
        readonly string _savedHosts = Environment.GetEnvironmentVariable("EVLETRO_HOSTS");
        readonly EfaServer _server = new EfaServer();

        public EfaRequestTests()
        {
            var config = new AppConfig();
            config.EfaConfigs["Efa1"].BaseUrl = "https://journey-backend.example/efa_ci";
            config.EfaConfigs["Efa1"].URLEncoding = "ISO_8859_1";
            config.EfaConfigs["Efa1"].StopFinderRequest_AdditionalParameters = "anyResultSorter=apps";
            AppConfig.Init(config);
            ProfileManager.Init(new ProfileManager());
            MapHost(_server.Start());
        }

        public void Dispose()
        {
            _server.Stop();
            AppConfig.Init(_savedConfig);
            ProfileManager.Init(_savedProfile);
            Environment.SetEnvironmentVariable("EVLETRO_HOSTS", _savedHosts);
        }

        static void MapHost(int port) =>
            Environment.SetEnvironmentVariable("EVLETRO_HOSTS", "journey-backend.example=http://127.0.0.1:" + port);

        class Listener : IHttpListener
        {
            public List<string> Heard = new List<string>();
            public void OnResponseReceived(HttpRequest request) => Heard.Add("response");
            public void OnAborted(HttpRequest request) => Heard.Add("aborted");
            public void OnContentUpdate(HttpRequest request, object newParsedObject) { }

            /// <summary>
            /// Heard is cleared first so each run reports only its own callbacks. They are
            /// delivered through the main thread, so it is pumped until the request is inactive. A
            /// request that both responded and aborted would give "response,aborted", which no
            /// assertion accepts.
            /// </summary>
            public string Run(HttpRequest request, Action start)
            {
                Heard.Clear();
                start();
                MainThread.RunUntil(() => !request.IsActive);
                return string.Join(",", Heard);
            }
        }

        class Urls : JourneyRequest
        {
            /// <summary>
            /// The origin is always stop 1 and the destination stop 4; only the vias and the time
            /// vary.
            /// </summary>
            public Urls(List<ViaPoint> vias, long dateTime) : base(new Odv { Id = "1" }, new Odv { Id = "4" }, vias, dateTime, -1, null) { }
            public string Url => GenerateUrl();
        }

        class StopUrls : StopFinderRequest
        {
            public StopUrls(string text) : base(text, null) { }
            public string Url => GenerateUrl();
        }

        [Fact]
        public void StopFinderGivesTheStopForPartOfItsName()
        {
            var listener = new Listener();
            // "market" is only part of the name, and exactly one stop is expected to match it.
            var request = new StopFinderRequest("market", listener);
            Assert.Equal("response", listener.Run(request, request.Start));
            var odv = Assert.Single(request.Odvs);
            Assert.Equal("9001002", odv.Id);
            Assert.Equal("Jalro, Market Square", odv.FullName);
        }

        [Fact]
        public void LineFinderGivesEachLineOnce()
        {
            var listener = new Listener();
            var request = new LineFinderRequest(listener);
            Assert.Equal("response", listener.Run(request, request.Start));
            Assert.Equal(new[] { "1", "12", "R3", "640" }, request.Lines.Select(l => l.Number));
            // A line key is its net, a colon, then its branch and id run together: net tel, branch
            // 12 and id 012 give "tel:12012".
            Assert.Equal("tel:12012", request.Lines[1].Net + ":" + request.Lines[1].Branch + request.Lines[1].Id);
        }

        [Fact]
        public void JourneyBetweenTwoStopsOfOneLineGivesThatLineWithTheStopsBetween()
        {
            var listener = new Listener();
            var request = new JourneyRequest(new Odv { Id = "9001002" }, new Odv { Id = "9001004" }, 800, 60, listener);
            Assert.Equal("response", listener.Run(request, request.Start));
            var journey = Assert.Single(request.Journeys);
            Assert.Equal("Tram 1", journey.Line.Name);
            Assert.Equal("North Park", journey.Line.DestinationText);
            // The journey includes the stop between the two given stops, not just its ends.
            Assert.Equal(new[] { "9001002", "9001003", "9001004" }, journey.Stops.Select(s => s.Id));
        }

        [Fact]
        public void JourneyCheckPostsToTheStandInAndAbortsWhenItIsStopped()
        {
            var a = new SimpleOdv("9001002", "Jalro, Market Square");
            var b = new SimpleOdv("9001004", "Jalro, University");
            var leg = new Leg("North Park", 4, "1", "tel:01001::H", new[] { a, b });
            var connection = new ConnectionOrTrip(a, b, "", "Market Square - University", new[] { leg }, new[] { new TimeFilter(745, 815, 127, 4) }, null, 1);
            var subscriptions = new ObservableCollection<NotificationConnectionSubscriptionViewModel> { new NotificationConnectionSubscriptionViewModel(connection, null) };
            var listener = new Listener();
            var request = new JourneyCheckRequest(subscriptions, listener);
            Assert.Equal("response", listener.Run(request, request.Start));

            _server.Stop();
            Assert.Equal("aborted", listener.Run(request, request.Start));
        }

        [Fact]
        public void JourneyRequestReportsA401AsAbortedOnce()
        {
            // Binding to port 0 lets the system pick a free port, which is released again so
            // HttpListener can take it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using var server = new System.Net.HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // Only the first incoming request is answered, with a 401 and an empty body.
            server.GetContextAsync().ContinueWith(t => { t.Result.Response.StatusCode = 401; t.Result.Response.Close(); });
            MapHost(port);

            var listener = new Listener();
            var request = new JourneyRequest(new Odv { Id = "9001002" }, new Odv { Id = "9001004" }, -1, -1, listener);
            // The 401 must cause a single abort callback and no response callback, and the status
            // code must stay readable on the request afterwards.
            Assert.Equal("aborted", listener.Run(request, request.Start));
            Assert.Equal(401, request.HttpStatusCode);
        }

        [Fact]
        public void UrlsCarryTheTimeViasEncodingAndAdditionalParameters()
        {
            var vias = new List<ViaPoint> { new ViaPoint { Point = new Odv { Id = "2" } }, new ViaPoint { Point = new Odv { Id = "3" } } };
            // Each via adds its own type_via and name_via pair, in list order. A dateTime of 930
            // is expected to give today's UTC date and the time 930.
            Assert.EndsWith("XML_JOURNEY_REQUEST?language=" + Com.Evletro.Common.I18n.I18n.LANGUAGE + "&outputFormat=JSON&type_origin=stop&name_origin=1&type_destination=stop&name_destination=4"
                + "&type_via=stop&name_via=2&type_via=stop&name_via=3&itdDate=" + DateTime.UtcNow.ToString("yyyyMMdd") + "&itdTime=930",
                new Urls(vias, 930).Url);
            // The value passed is the DateTime's ticks converted to milliseconds, and the URL must
            // show that date and 17:05. With null vias, no via parameters follow the destination.
            long stamp = new DateTime(2025, 3, 4, 17, 5, 0).Ticks / TimeSpan.TicksPerMillisecond;
            Assert.EndsWith("name_destination=4&itdDate=20250304&itdTime=1705", new Urls(null, stamp).Url);

            // With ISO_8859_1 encoding, Ø becomes the single byte %d8 and the space becomes "+".
            // The configured extra parameters are added at the end.
            Assert.Equal("https://journey-backend.example/efa_ci/XML_STOPFINDER_REQUEST?language=" + Com.Evletro.Common.I18n.I18n.LANGUAGE + "&outputFormat=JSON&type_sf=any&name_sf=%d8rsta+torg&anyResultSorter=apps",
                new StopUrls("Ørsta torg").Url);
        }
    }
}
