using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;

namespace Com.Evletro.Common.Util
{
    /// <summary>
    /// Holds the current traffic notes and finds them by line key or stop id.
    /// </summary>
    public class AddInfoManager
    {
        public static AddInfoManager Instance { get; } = new AddInfoManager();

        public List<Note> Notes { get; set; } = new List<Note>();

        public List<Note> GetNotesForLineLight(string lineKey) => Notes.FindAll(n => n.LineKeys.Contains(lineKey));

        public List<Note> GetNotesAtStop(string stopId) => Notes.FindAll(n => n.StopIds.Contains(stopId));
    }
}
