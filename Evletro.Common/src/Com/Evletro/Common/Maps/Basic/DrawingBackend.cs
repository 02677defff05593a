using System;
using System.IO;

namespace Com.Evletro.Common.Maps.Basic
{
    /// <summary>
    /// A point in the map's own coordinate system.
    /// </summary>
    public class Point
    {
        public double X { get; }
        public double Y { get; }

        public Point(double x, double y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// Draws a map and caches its tiles in the app's data folder, one folder per map.
    /// </summary>
    public abstract class DrawingBackend
    {
        public string MapId { get; set; }

        public string CacheFolder =>
            Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify),
                "JalroNor", "MapCache", MapId ?? "default");

        public virtual void ClearCachedData()
        {
            if (Directory.Exists(CacheFolder)) Directory.Delete(CacheFolder, true);
        }
    }
}
