/*
 * Tests the bound common library from C#: coordinates, bounding boxes and polyline distances, enum
 * lookup, the HTTP request and response value types, request base classes subclassed here, and
 * background task ids. The nested request subclasses override only a tag, a path or endpoint, or a
 * body. Each test then reads the base class's ToString or inherited properties to show that those
 * overrides were used. Every test builds its own values, so no state is shared between tests.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Net.Evletro.Common.Geo;
using Net.Evletro.Common.Http;
using Net.Evletro.Common.Http.Base;
using Net.Evletro.Common.Http.Request;
using Net.Evletro.Common.Util;
using Xunit;
using JDateTime = Net.Evletro.Common.Util.DateTime;

namespace JalroNor.Tests
{
    public class CommonBindingTests
    {
        static readonly Coordinate Berlin = new Coordinate(52.52, 13.405), Hamburg = new Coordinate(53.55, 10.0);

        /// <summary>
        /// Each point is converted with ToMRCV before the box is built, so the box, its edges and
        /// its center are in the converted space, not in plain coordinates.
        /// </summary>
        static BoundingBox Box(params Coordinate[] points) => CommonKt.BoundingBox(Array.ConvertAll(points, p => p.ToMRCV()));

        /// <summary>
        /// Settings joins the inherited Logger, parsing type, content type, protocol and return
        /// type into one string, so a single assertion checks every default this subclass does not
        /// override.
        /// </summary>
        class StopPatch : JsonPatchHttpRequest
        {
            public StopPatch(Java.Lang.Object payload) : base(payload) { }
            protected override string LogTag => "Stops";
            protected override string Path => "/stops/7";
            public string Settings => $"{Logger} {ParsingType} {HttpContentType} {HttpProtocol} {HttpResponseReturnType}";
        }

        /// <summary>
        /// The payload is null, so the 42 in the logged body can only come from this GenerateBody
        /// override; Path is not overridden, which is why the expected log has an empty path
        /// between "DELETE" and the timeout.
        /// </summary>
        class NoteDelete : DeleteHttpRequest
        {
            public NoteDelete() : base(null) { }
            protected override string LogTag => "Notes";
            public override Java.Lang.Object GenerateBody() => new Java.Lang.Long(42);
        }

        /// <summary>
        /// The override defers to the base, so the body is the base's JSON serialization of the
        /// payload; Hamburg's longitude 10.0 comes out as "10".
        /// </summary>
        class TripPost : JsonPostHttpRequest
        {
            public TripPost(Java.Lang.Object payload) : base(payload) { }
            protected override string LogTag => "Trips";
            public override Java.Lang.Object GenerateBody() => base.GenerateBody();
        }

        /// <summary>
        /// This class overrides EndPoint rather than Path, and its log line shows the endpoint and
        /// "(Multipart)" instead of a timeout and headers.
        /// </summary>
        class Upload : MultipartPostRequestKtor
        {
            protected override string EndPoint => "/upload";
            protected override string LogTag => "Up";
            public override Java.Lang.Object GenerateBody() => new Java.Lang.Integer(5);
        }

        [Fact]
        public void CoordinatesGiveTheirBoxAndDistance()
        {
            var box = Box(Berlin, Hamburg);
            // The range fits a result in metres for the roughly 255 km between the two cities.
            Assert.InRange(Berlin.Distance(Hamburg), 254_000, 257_000);
            Assert.Equal((Hamburg.GetX(), Hamburg.GetY(), Berlin.GetX(), Berlin.GetY()), (box.Left, box.Top, box.Right, box.Bottom));
            Assert.True(box.Contains(box.Center));
            // The input differs from Berlin only in the seventh decimal place, and RoundedValues
            // is expected to remove that difference so the result equals Berlin exactly.
            Assert.Equal(Berlin, new Coordinate(52.5200004, 13.4049996).RoundedValues());
        }

        /// <summary>
        /// The first case shows both range ends are inclusive (latitude 90 and longitude -180 are
        /// valid); a NaN latitude fails because it lies in no range.
        /// </summary>
        [Theory]
        [InlineData(90, -180, true)]
        [InlineData(-90.001, 0, false)]
        [InlineData(0, 180.5, false)]
        [InlineData(double.NaN, 0, false)]
        public void ValidityFollowsTheRanges(double lat, double lon, bool valid) => Assert.Equal(valid, new Coordinate(lat, lon).IsValid);

        [Fact]
        public void BoxContainsItsEdgesAndUnionSkipsTheEmptyBox()
        {
            var box = Box(Berlin, Hamburg);
            // The edges count as inside, but a point only 1e-12 past the right edge is outside, so
            // no tolerance is applied.
            Assert.True(box.Contains(box.Left, box.Top) && box.Contains(box.Right, box.Bottom));
            Assert.False(box.Contains(box.Right + 1e-12, box.Bottom));
            // A box built from no points is empty, contains nothing, and leaves the other box
            // unchanged when it is the left or the right side of a union.
            var empty = CommonKt.BoundingBox(new List<Coordinate2d>());
            Assert.True(empty.IsEmpty);
            Assert.False(empty.Contains(box.Center));
            Assert.Equal(box, empty.Union(box));
            Assert.Equal(box, box.Union(empty));
            Assert.Equal(box.Width * 2, box.Scale(2).Width, 12);
        }

        [Fact]
        public void DistanceToAPolylineIsToItsNearestSegment()
        {
            // The segment runs from (0,0) to (0,1); the point (0.5,0.5) falls opposite its middle,
            // so the nearest point is (0,0.5) and the two distances must agree within 5.
            var line = new List<Coordinate2d> { new Coordinate(0, 0).ToMRCV(), new Coordinate(0, 1).ToMRCV() };
            var above = new Coordinate(0.5, 0.5);
            Assert.Equal(above.Distance(new Coordinate(0, 0.5)), CommonKt.MrcvDistance(line, above.ToMRCV()), 5.0);
            var beyond = new Coordinate(0, 2).ToMRCV();
            // The point (0,2) lies past the end of the segment, so the distance is measured to the
            // endpoint (0,1); that one-unit gap in the second coordinate is expected to be 1/360
            // in the converted plane.
            Assert.Equal(1.0 / 360, CommonKt.PlanarDistance(line, beyond), 12);
            // With no segments to measure against, the distance is positive infinity rather than
            // zero or an exception.
            Assert.Equal(double.PositiveInfinity, CommonKt.PlanarDistance(new List<Coordinate2d>(), beyond));
        }

        [Fact]
        public void EnumsAnswerByNameAndRefuseAnUnknownOne()
        {
            Assert.Equal(PostBodyType.Multipart, PostBodyType.ValueOf("Multipart"));
            Assert.Equal(new[] { "Json", "Multipart", "UrlEncodedForm" }, Array.ConvertAll(PostBodyType.Values(), v => v.ToString()));
            // The parsing type's Xml member is looked up by the name "XML", while "Xml" is not a
            // PostBodyType name and throws.
            Assert.Equal(EvletroHttpRequestResponseParsingType.Xml, EvletroHttpRequestResponseParsingType.ValueOf("XML"));
            Assert.Throws<ArgumentException>(() => PostBodyType.ValueOf("Xml"));
        }

        [Fact]
        public void HttpValuesKeepTheirFieldsAndLog()
        {
            var request = new HTTPRequest("https://api.example/trips", new Dictionary<string, string> { ["Accept"] = "application/json" }, HTTPMethod.Post, Encoding.UTF8.GetBytes("{}"), 30);
            Assert.Equal(("https://api.example/trips", HTTPMethod.Post, 30), (request.Url, request.RequestMethod, request.TimeOutSeconds));
            Assert.Equal("{}", Encoding.UTF8.GetString(request.GetBody()));
            // The log gives the upper-case method, the URL and the timeout, then each header on
            // its own line, then the body decoded as text.
            Assert.Equal("POST https://api.example/trips (timeout 30 s)\nAccept: application/json\n{}", request.LogString());
            // Copy builds a new request from the given values; Component1 is its URL.
            Assert.Equal("https://api.example/lines", request.Copy("https://api.example/lines", request.Headers, HTTPMethod.Get, null, 5).Component1());
            var response = new HTTPResponse(new HTTPStatusCode(404), new JDateTime(1_000), new Dictionary<string, IList<string>> { ["Via"] = new List<string> { "a", "b" } }, null);
            Assert.Equal(404, response.StatusCode.Code);
            Assert.Equal(new[] { "a", "b" }, response.Headers["Via"]);
            Assert.StartsWith("404 after ", response.LogString());
            // The request time is 1000 ms, and the response time is expected to be later than
            // that.
            Assert.True(response.ResponseTime.Millis > response.RequestTime.Millis);
        }

        [Fact]
        public void JavaAsksTheCSharpSubclassForPathBodyAndTag()
        {
            var patch = new StopPatch(Berlin);
            Assert.Equal(Berlin, patch.Payload);
            // The base formats "[tag] METHOD path (timeout)", then the JSON content type, then the
            // payload serialized as JSON, taking the tag and path from this subclass.
            Assert.Equal("[Stops] PATCH /stops/7 (timeout 30 s)\nContent-Type: application/json\n{\"lat\":52.52,\"lon\":13.405}", patch.ToString());
            Assert.Equal("Logger { tag = Stops } SERIALIZABLE_JSON JSON HTTPS STRING", patch.Settings);
            Assert.EndsWith("DELETE  (timeout 30 s)\nContent-Type: application/json\n42", new NoteDelete().ToString());
            Assert.EndsWith("{\"lat\":53.55,\"lon\":10}", new TripPost(Hamburg).ToString());
            Assert.Equal("[Up] Post /upload (Multipart)\n5", new Upload().ToString());
        }

        [Fact]
        public void BackgroundTasksEndOnceAndTheIdCrossesAsItsBits()
        {
            // Two requests made with the same name must still get different ids.
            ulong first = BackgroundTaskKt.RequestBackgroundTask("sync"), second = BackgroundTaskKt.RequestBackgroundTask("sync");
            Assert.NotEqual(first, second);
            BackgroundTaskKt.EndBackgroundTask(first);
            // An id that has already been ended is no longer known, so ending it a second time
            // throws.
            Assert.Throws<ArgumentException>(() => BackgroundTaskKt.EndBackgroundTask(first));
            // The message ends with the unsigned decimal form of ulong.MaxValue rather than -1,
            // which shows the id is reported with all 64 bits read as unsigned.
            Assert.EndsWith(" 18446744073709551615", Assert.Throws<ArgumentException>(() => BackgroundTaskKt.EndBackgroundTask(ulong.MaxValue)).Message);
        }
    }
}
