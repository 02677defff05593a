using Com.Evletro.Common.Maps.Basic;

namespace Com.Evletro.Common.Maps.Skia
{
    /// <summary>
    /// Tile backend of the map; the map renderer itself is not part of this build.
    /// </summary>
    public class EvletroSkiaMapTileBackend : DrawingBackend
    {
    }
}
