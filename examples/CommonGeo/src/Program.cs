/*
 * Prints what the Net.Evletro.Common geo and HTTP types compute for sample input. Three stops are
 * printed with their MRCV coordinates, and their projected points give a bounding box and a
 * distance from a fourth coordinate. A POST request with a JSON body is then built and logged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Net.Evletro.Common.Geo;
using Net.Evletro.Common.Http;

namespace CommonGeo
{
    static class Program
    {
        static void Main()
        {
            var stops = new[] { new Coordinate(52.5251, 13.3694), new Coordinate(52.5219, 13.4132), new Coordinate(52.5096, 13.3759) };
            var points = new List<Coordinate2d>();
            foreach (var stop in stops)
            {
                Console.WriteLine($"{stop.Lat:0.0000}, {stop.Lon:0.0000} valid {stop.IsValid} -> MRCV {stop.GetX():0.000000}, {stop.GetY():0.000000}");
                // BoundingBox and MrcvDistance take these projected points, so walker is also
                // projected with ToMRCV before it is measured against them.
                points.Add(stop.ToMRCV());
            }

            var box = CommonKt.BoundingBox(points);
            Console.WriteLine($"box: left {box.Left:0.000000} top {box.Top:0.000000} right {box.Right:0.000000} bottom {box.Bottom:0.000000}, center {box.Center}");
            Console.WriteLine($"distance first to second stop: {stops[0].Distance(stops[1]) / 1000:0.00} km");
            var walker = new Coordinate(52.5200, 13.3900);
            Console.WriteLine($"from {walker.Lat}, {walker.Lon} to the line through the stops: {CommonKt.MrcvDistance(points, walker.ToMRCV()):0} m, inside the box: {box.Contains(walker.ToMRCV())}");

            // Invariant formatting keeps a decimal point in lat and lon whatever the culture, so
            // the JSON stays valid; the doubled braces print literal ones.
            var request = new HTTPRequest("https://api.example/stops/nearby", new Dictionary<string, string> { ["Accept"] = "application/json" }, HTTPMethod.Post, Encoding.UTF8.GetBytes(FormattableString.Invariant($"{{\"lat\":{walker.Lat},\"lon\":{walker.Lon}}}")), 30);
            Console.WriteLine(request.LogString());
        }
    }
}
