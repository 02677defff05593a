using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.ViewModels;

namespace Com.Evletro.Companion.ViewModels.Disruption
{
    /// <summary>
    /// A line of the disruption list.
    /// </summary>
    public class DisruptionLineViewModel : ViewModel
    {
        public DisruptionLineViewModel(Line line)
        {
            Line = line;
        }

        public Line Line { get; }

        public int MotTypeOrCode => Line.MotTypeOrCode;
    }
}
