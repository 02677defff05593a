using System;
using System.Collections.Generic;

namespace Com.Evletro.Common.Efa.Basic
{
    /// <summary>
    /// A traffic note (disruption or hint) of the EFA, with the lines and stops it concerns.
    /// </summary>
    public class Note
    {
        public string Type { get; set; }
        public string Header { get; set; }

        /// <summary>
        /// "low", "normal"; any other value counts as high.
        /// </summary>
        public string Priority { get; set; } = "normal";

        public string Text { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime ValidTo { get; set; }

        /// <summary>
        /// The lines the note concerns, as the EFA gives them (a line may come once per direction).
        /// </summary>
        public List<Line> Lines { get; set; } = new List<Line>();

        /// <summary>
        /// Line keys ("Net:BranchId") and stop ids the note concerns.
        /// </summary>
        public List<string> LineKeys { get; set; } = new List<string>();
        public List<string> StopIds { get; set; } = new List<string>();

        private int Rank => Priority == "low" ? 0 : Priority == "normal" ? 1 : 2;

        /// <summary>
        /// The note of the highest priority (the first of equal ones), or null for none.
        /// </summary>
        public static Note GetMostImportantNote(List<Note> notes)
        {
            Note best = null;
            foreach (var note in notes ?? new List<Note>())
            {
                if (best == null || note.Rank > best.Rank) best = note;
            }
            return best;
        }
    }
}
