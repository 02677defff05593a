/*
 * Describes the maps: the kinds of pin usage, a shared list of default map configs, and per map
 * its name, centre, zoom range, settings URL, drawing backend and optional overlay.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Maps.Basic;

namespace Com.Evletro.Common.Maps
{
    public enum MapPinUsages
    {
        Departure,
        Trip,
        User
    }

    public static class CommonMapHandler
    {
        /// <summary>
        /// Mutable and static; it starts empty and any caller can add to it.
        /// </summary>
        public static List<EvletroMapConfig> DefaultMapConfigs = new List<EvletroMapConfig>();
    }

    /// <summary>
    /// One map: its id, centre, zoom levels, settings file and the backend drawing it.
    /// </summary>
    public class EvletroMapConfig
    {
        public string Name { get; }
        public string MapId { get; }
        public Point Center { get; }
        public int DefaultZoom { get; }
        public int MaxZoom { get; }
        public int MinZoom { get; }
        public int TileZoom { get; }
        public string MapSettingsUrl { get; }
        public DrawingBackend DrawingBackend { get; }
        public object Overlay { get; }

        public EvletroMapConfig(string name, string mapId, Point center, int defaultZoom, int maxZoom, int minZoom, int tileZoom,
            string mapSettingsUrl, DrawingBackend drawingBackend, object overlay = null)
        {
            Name = name;
            MapId = mapId;
            Center = center;
            DefaultZoom = defaultZoom;
            MaxZoom = maxZoom;
            MinZoom = minZoom;
            TileZoom = tileZoom;
            MapSettingsUrl = mapSettingsUrl;
            DrawingBackend = drawingBackend;
            // Gives the backend this map's id, which names its cache folder. A backend shared by
            // two configs keeps the id of the last one built, and a null backend throws here.
            DrawingBackend.MapId = mapId;
            Overlay = overlay;
        }
    }
}
