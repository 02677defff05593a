using System;

namespace Com.Evletro.Common.Efa.Views.Disruption
{
    /// <summary>
    /// Keeps the disruptions valid between Min and Max from now.
    /// </summary>
    public class DisruptionDateTimeFilter : DisruptionPickerFilter
    {
        public DisruptionDateTimeFilter(string key, TimeSpan min, TimeSpan max, bool isActive) : base(key, isActive)
        {
            Min = min;
            Max = max;
        }

        public TimeSpan Min { get; }

        public TimeSpan Max { get; }
    }
}
