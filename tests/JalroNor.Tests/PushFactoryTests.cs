/*
 * Checks that Factory.Create builds controllers through the IFactoryImpl type set in
 * Factory.TemplateType, passing base URL and channel through unchanged, and gives null when no
 * type is set. TemplateType is static, so the test puts the old value back in a finally block. It
 * runs in the "Push" collection with the other tests that use Factory.
 */
using System;
using System.Threading.Tasks;
using Com.Evletro.Push;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("Push")]
    public class PushFactoryTests
    {
        /// <summary>
        /// Factory creates this type from TemplateType, and its Create only wraps the arguments in
        /// a FakeController.
        /// </summary>
        class FakeImpl : IFactoryImpl
        {
            public IController Create(string baseUrl, string channel) => new FakeController(baseUrl, channel);
        }

        /// <summary>
        /// Keeps base URL and channel for the asserts; every other member does nothing beyond
        /// returning a completed task or a constant.
        /// </summary>
        class FakeController : IController
        {
            public FakeController(string baseUrl, string channel) { BaseUrl = baseUrl; Channel = channel; }
            public string BaseUrl { get; }
            public string Channel { get; }
            public string LogFilePath => "";
            public Profile Profile => null;
            public Task Register(string token) => Task.CompletedTask;
            public Task UpdateToken(string token) => Task.CompletedTask;
            public Task SetPushActive(bool isActive) => Task.CompletedTask;
            public Task<ConnectionOrTrip[]> GetSubscribedConnections() => null;
            public Task<Line[]> GetSubscribedLines() => null;
            public Task<Stop[]> GetSubscribedStops() => null;
            public Task<ConnectionOrTrip[]> GetSubscribedTrips() => null;
            public Task SubscribeConnection(ConnectionOrTrip connection) => Task.CompletedTask;
            public Task SubscribeLine(Line line) => Task.CompletedTask;
            public Task SubscribeLines(Line[] lines) => Task.CompletedTask;
            public Task SubscribeStop(Stop stop) => Task.CompletedTask;
            public Task SubscribeStops(Stop[] stops) => Task.CompletedTask;
            public Task SubscribeTrip(ConnectionOrTrip connection) => Task.CompletedTask;
            public Task UnsubscribeConnections(long[] ids) => Task.CompletedTask;
            public Task UnsubscribeLines(long[] ids) => Task.CompletedTask;
            public Task UnsubscribeStops(long[] ids) => Task.CompletedTask;
            public Task UnsubscribeTrips(long[] ids) => Task.CompletedTask;
        }

        [Fact]
        public void CreateUsesTheRegisteredImplementationElseNull()
        {
            var saved = Factory.TemplateType;
            try
            {
                Factory.TemplateType = null;
                // Without a registered implementation, Create returns null instead of a
                // controller.
                Assert.Null(Factory.Create("https://push.example", "ch"));
                Factory.TemplateType = typeof(FakeImpl);
                var controller = Factory.Create("https://push.example", "ch");
                Assert.IsType<FakeController>(controller);
                Assert.Equal("https://push.example", controller.BaseUrl);
                Assert.Equal("ch", controller.Channel);
            }
            finally
            {
                Factory.TemplateType = saved;
            }
        }
    }
}
