using System.Collections.Generic;
using Xamarin.Forms;

namespace Com.Evletro.Common.Util.Basic
{
    /// <summary>
    /// A colour given as one ARGB number, e.g. 0xFF2A9E70.
    /// </summary>
    public class EvletroColor
    {
        public uint Argb { get; }

        public EvletroColor(uint argb)
        {
            Argb = argb;
        }
    }

    /// <summary>
    /// A means of transport the rider can switch on or off in the settings; CombinedMots are
    /// switched with it.
    /// </summary>
    public class MotSetting
    {
        public string Mot { get; }
        public List<string> CombinedMots { get; }
        public bool DefaultValue { get; }
        public bool IsHidden { get; }

        public MotSetting(string mot, List<string> combinedMots, bool defaultValue, bool isHidden)
        {
            Mot = mot;
            CombinedMots = combinedMots ?? new List<string>();
            DefaultValue = defaultValue;
            IsHidden = isHidden;
        }
    }

    public enum TimeDisplayType
    {
        Time,
        TimeDifference
    }

    public class RealtimeDisplayConfig
    {
        public bool UseColoredTimeLabel = true;
        public bool ShowDelayBelowTime;
        public bool ShowPlannedTimeHint = true;
        public bool ShowPlannedTimeHintIcon;
        public TimeDisplayType TimeDisplayType = TimeDisplayType.Time;
    }
}
