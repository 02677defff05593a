// Stands in for the Java classes of net.evletro.common.geo of the Kotlin library net.evletro.common:
// a WGS84 point (latitude first), its MRCV form (the map's normalised spherical Mercator plane:
// x and y from 0 to 1, y growing southwards as map tiles count), boxes in that plane, and the
// distance from a point to the polyline through a list of points.
using System;
using System.Collections.Generic;
using System.Linq;

namespace jvm.net.evletro.common.geo
{
    public sealed record Coordinate(double lat, double lon)
    {
        internal const double Radius = 6378137;

        public bool isValid() => lat is >= -90 and <= 90 && lon is >= -180 and <= 180;

        public double component1() => lat;

        public double component2() => lon;

        public Coordinate copy(double lat, double lon) => new(lat, lon);

        /// <summary>Great-circle distance in metres.</summary>
        public double distance(Coordinate other)
        {
            double r = Math.PI / 180, dLat = (other.lat - lat) * r, dLon = (other.lon - lon) * r;
            var h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat * r) * Math.Cos(other.lat * r) * Math.Pow(Math.Sin(dLon / 2), 2);
            return 2 * Radius * Math.Asin(Math.Min(1, Math.Sqrt(h)));
        }

        public double getX() => (lon + 180) / 360;

        public double getY() => 0.5 - Math.Log(Math.Tan(Math.PI / 4 + lat * Math.PI / 360)) / (2 * Math.PI);

        public Coordinate roundedValues() => new(Math.Round(lat, 6), Math.Round(lon, 6));

        public Coordinate2d toMRCV() => new(getX(), getY());
    }

    public sealed record Coordinate2d(double x, double y);

    public sealed record BoundingBox(Coordinate2d leftUpper, Coordinate2d rightLower)
    {
        internal static readonly BoundingBox Empty = new(new(double.PositiveInfinity, double.PositiveInfinity), new(double.NegativeInfinity, double.NegativeInfinity));

        public double left => leftUpper.x;
        public double top => leftUpper.y;
        public double right => rightLower.x;
        public double bottom => rightLower.y;
        public double width => right - left;
        public double height => bottom - top;
        public Coordinate2d center => new((left + right) / 2, (top + bottom) / 2);

        public bool isEmpty() => !(left <= right && top <= bottom);

        public bool contains(double x, double y) => x >= left && x <= right && y >= top && y <= bottom;

        public bool contains(Coordinate2d coord) => contains(coord.x, coord.y);

        public Coordinate2d component1() => leftUpper;

        public Coordinate2d component2() => rightLower;

        public BoundingBox copy(Coordinate2d leftUpper, Coordinate2d rightLower) => new(leftUpper, rightLower);

        /// <summary>The box scaled by s about its center.</summary>
        public BoundingBox scale(double s) => isEmpty() ? this
            : new(new(center.x - width * s / 2, center.y - height * s / 2), new(center.x + width * s / 2, center.y + height * s / 2));

        public BoundingBox union(BoundingBox other) => other == null || other.isEmpty() ? this : isEmpty() ? other
            : new(new(Math.Min(left, other.left), Math.Min(top, other.top)), new(Math.Max(right, other.right), Math.Max(bottom, other.bottom)));
    }

    public static class CommonKt
    {
        public static BoundingBox boundingBox(List<Coordinate2d> points) => points.Aggregate(BoundingBox.Empty, (box, p) => box.union(new(p, p)));

        /// <summary>Distance in the MRCV plane from point to the nearest segment of the line through points; infinite for no points.</summary>
        public static double planarDistance(List<Coordinate2d> points, Coordinate2d point) =>
            points.Count == 0 ? double.PositiveInfinity
            : points.Count == 1 ? Length(point.x - points[0].x, point.y - points[0].y)
            : Enumerable.Range(1, points.Count - 1).Min(i => Segment(points[i - 1], points[i], point));

        /// <summary>The planar distance as metres on the ground at the point's latitude.</summary>
        public static double mrcvDistance(List<Coordinate2d> points, Coordinate2d point) =>
            planarDistance(points, point) * 2 * Math.PI * Coordinate.Radius * Math.Cos(Math.Atan(Math.Sinh(Math.PI * (1 - 2 * point.y))));

        static double Length(double dx, double dy) => Math.Sqrt(dx * dx + dy * dy);

        static double Segment(Coordinate2d a, Coordinate2d b, Coordinate2d p)
        {
            double dx = b.x - a.x, dy = b.y - a.y, l = dx * dx + dy * dy;
            var t = l == 0 ? 0 : Math.Clamp(((p.x - a.x) * dx + (p.y - a.y) * dy) / l, 0, 1);
            return Length(p.x - a.x - t * dx, p.y - a.y - t * dy);
        }
    }
}
