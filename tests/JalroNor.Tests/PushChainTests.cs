/*
 * Exercises the push controller that Setup.Run and Factory.Create build. The tests cover
 * registering and changing the profile, subscribing each kind of item and removing it again by its
 * push id, faults carried as ErrorException, and finding the profile again from a second
 * controller over the same data folder. The "Push" collection keeps these tests from running at
 * the same time as PushFactoryTests, which changes Factory.TemplateType.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Com.Evletro.Push;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("Push")]
    public class PushChainTests
    {
        /// <summary>
        /// XDG_DATA_HOME points at the given folder, or a new temp folder, only while the
        /// controller is built. The last test shows the controller keeps using that folder after
        /// the variable is restored.
        /// </summary>
        static IController Create(string folder = null)
        {
            var saved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder ?? Directory.CreateTempSubdirectory().FullName);
            try
            {
                Setup.Run();
                return Factory.Create("https://push.example/PushService", "channel");
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", saved);
            }
        }

        /// <summary>
        /// The arguments map to From 730, To 815, DaysOfWeek 31, Threshold 10 and ValidUntil, as
        /// the round trip in the subscription test checks.
        /// </summary>
        static TimeFilter[] Times => new[] { new TimeFilter(730, 815, 31, 10, 1700000000) };

        /// <summary>
        /// Builds a connection or trip from Origin to Destination under the given key, named "Name
        /// " + key, at Position 3, with one leg stopping at o and m.
        /// </summary>
        static ConnectionOrTrip Connection(string key) => new ConnectionOrTrip(new SimpleOdv("o", "Origin", 0), new SimpleOdv("d", "Destination", 0), key, "Name " + key,
            new[] { new Leg("to Destination", 2, "Bus 7", "7", new[] { new SimpleOdv("o", "Origin", 0), new SimpleOdv("m", "Middle", 0) }) }, Times, 3, null);

        [Fact]
        public async Task RegisterGivesAProfileThatTokenAndActiveChange()
        {
            var controller = Create();
            // No profile exists until Register.
            Assert.Null(controller.Profile);
            Assert.Equal("https://push.example/PushService", controller.BaseUrl);
            Assert.Equal("channel", controller.Channel);
            await controller.Register("token-1");
            var id = controller.Profile.ID;
            Assert.False(string.IsNullOrEmpty(id));
            Assert.True(controller.Profile.Active);
            // UpdateToken replaces the profile's Reference and SetPushActive its Active flag,
            // while the ID stays the one Register gave.
            await controller.UpdateToken("token-2");
            await controller.SetPushActive(false);
            Assert.Equal((id, "token-2", false), (controller.Profile.ID, controller.Profile.Reference, controller.Profile.Active));
        }

        [Fact]
        public async Task SubscriptionsComeBackWithTheirDataAndAPushIdEachAndGoByThatId()
        {
            var controller = Create();
            await controller.Register("token");
            await controller.SubscribeLine(new Line("l1", "Line 1", Times));
            // l3 has no times and comes back with Times null.
            await controller.SubscribeLines(new[] { new Line("l2", "Line 2", Times), new Line("l3", "Line 3", null) });
            await controller.SubscribeStop(new Stop("s1", "Stop 1", Times));
            await controller.SubscribeStops(new[] { new Stop("s2", "Stop 2", Times) });
            await controller.SubscribeConnection(Connection("c1"));
            await controller.SubscribeTrip(Connection("t1"));

            var lines = await controller.GetSubscribedLines();
            var stops = await controller.GetSubscribedStops();
            // Assert.Single returns the only element, so exactly one connection and one trip were
            // stored.
            var connection = Assert.Single(await controller.GetSubscribedConnections());
            var trip = Assert.Single(await controller.GetSubscribedTrips());
            Assert.Equal(new[] { "l1", "l2", "l3" }, lines.Select(l => l.Key));
            Assert.Equal(new[] { "Stop 1", "Stop 2" }, stops.Select(s => s.Name));
            Assert.Null(lines[2].Times);
            var t = stops[0].Times.Single();
            Assert.Equal((730, 815, 31, 10, 1700000000L), (t.From, t.To, t.DaysOfWeek, t.Threshold, t.ValidUntil));
            Assert.Equal(("c1", "Origin", "Destination", 3), (connection.Key, connection.Origin.Name, connection.Destination.Name, connection.Position));
            var leg = trip.Legs.Single();
            Assert.Equal(("to Destination", 2, "Bus 7", "7"), (leg.Description, leg.MeansOfTransport, leg.Service, leg.ServiceKey));
            Assert.Equal(new[] { "o", "m" }, leg.Stops.Select(s => s.Key));
            // Push ids are assigned across all kinds of subscription: every one is set and none
            // repeats.
            var ids = lines.Select(l => l.PushId).Concat(stops.Select(s => s.PushId)).Append(connection.PushId).Append(trip.PushId).ToArray();
            Assert.All(ids, id => Assert.NotNull(id));
            Assert.Equal(ids.Length, ids.Distinct().Count());

            // Unsubscribing takes push ids, not keys; l1 and l3 go and l2 stays.
            await controller.UnsubscribeLines(new[] { lines[0].PushId.Value, lines[2].PushId.Value });
            await controller.UnsubscribeStops(new[] { stops[1].PushId.Value });
            await controller.UnsubscribeConnections(new[] { connection.PushId.Value });
            await controller.UnsubscribeTrips(new[] { trip.PushId.Value });
            Assert.Equal("l2", Assert.Single(await controller.GetSubscribedLines()).Key);
            Assert.Equal("s1", Assert.Single(await controller.GetSubscribedStops()).Key);
            Assert.Empty(await controller.GetSubscribedConnections());
            Assert.Empty(await controller.GetSubscribedTrips());
        }

        [Fact]
        public async Task RefusedCallsFaultWithTheError()
        {
            var controller = Create();
            // Subscribing before Register is refused with code 401 and a message.
            var notRegistered = await Assert.ThrowsAsync<ErrorException>(() => controller.SubscribeLine(new Line("l1", "Line 1", Times)));
            Assert.Equal(401, notRegistered.Error.Code);
            Assert.False(string.IsNullOrEmpty(notRegistered.Error.Message));
            await controller.Register("token");
            await controller.SubscribeStop(new Stop("s1", "Stop 1", Times));
            var id = (await controller.GetSubscribedStops())[0].PushId.Value;
            // One unknown id in the batch fails the whole call with a 404 that names that id, and
            // the known id is not removed either.
            var unknown = await Assert.ThrowsAsync<ErrorException>(() => controller.UnsubscribeStops(new[] { id, id + 100 }));
            Assert.Equal(404, unknown.Error.Code);
            Assert.Contains((id + 100).ToString(), unknown.Error.Message);
            Assert.Single(await controller.GetSubscribedStops());
        }

        [Fact]
        public async Task ASecondControllerFindsTheProfileAndTheSubscriptionsAgain()
        {
            // Both controllers share this folder, so the second reads the profile and the trip the
            // first one stored.
            var folder = Directory.CreateTempSubdirectory().FullName;
            var first = Create(folder);
            await first.Register("token");
            await first.SubscribeTrip(Connection("t1"));

            var second = Create(folder);
            Assert.Equal(first.Profile.ID, second.Profile.ID);
            Assert.Equal("Name t1", Assert.Single(await second.GetSubscribedTrips()).Name);
        }
    }
}
