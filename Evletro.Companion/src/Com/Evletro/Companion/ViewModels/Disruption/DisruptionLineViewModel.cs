using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.ViewModels;

namespace Com.Evletro.Companion.ViewModels.Disruption
{
    /// <summary>
    /// A line of the disruption list with the disruptions that concern it.
    /// </summary>
    public class DisruptionLineViewModel : ViewModel
    {
        public DisruptionLineViewModel(Line line)
        {
            Line = line;
        }

        public Line Line { get; }

        public List<Note> Disruptions { get; } = new List<Note>();

        /// <summary>
        /// The line's means of transport as shown: merged through MotMerge_General (6 shown as 5).
        /// </summary>
        public int MotTypeOrCode => AppConfig.Instance.MotMerge_General.TryGetValue(Line.MotTypeOrCode, out int mot) ? mot : Line.MotTypeOrCode;
    }
}
