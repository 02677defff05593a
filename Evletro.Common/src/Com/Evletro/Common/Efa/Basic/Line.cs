/*
 * Holds one transit line as read from the EFA and is serialized with Newtonsoft.Json. MotType and
 * MotCode start at -1, which means unset. Copy gives a copy whose tag list is independent of the
 * original.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Com.Evletro.Common.Efa.Basic
{
    public class Line
    {
        /// <summary>
        /// A tag value a caller can add to Tags.
        /// </summary>
        public const string TAG_DONT_SAVE_IN_PROFILE = "DONT_SAVE_IN_PROFILE";

        public string Name { get; set; }
        public string Number { get; set; }
        public string DestinationText { get; set; }
        public string Description { get; set; }
        public string Branch { get; set; }
        public string Id { get; set; }
        public string Direction { get; set; }
        public string Project { get; set; }
        public string Net { get; set; }
        /// <summary>
        /// -1 means unset; MotTypeOrCode falls back to MotCode whenever this is negative.
        /// </summary>
        public int MotType { get; set; } = -1;
        public int MotCode { get; set; } = -1;
        public List<string> Tags { get; set; } = new List<string>();

        /// <summary>
        /// The means of transport: MotType when the EFA gave one (not negative), else MotCode.
        /// </summary>
        [JsonIgnore]
        public int MotTypeOrCode => MotType >= 0 ? MotType : MotCode;

        public Line Copy()
        {
            // MemberwiseClone copies field by field, so the clone would share the Tags list.
            var copy = (Line)MemberwiseClone();
            // A new list lets the copy's tags change without touching the original; Tags must not
            // be null here, because the List constructor rejects null.
            copy.Tags = new List<string>(Tags);
            return copy;
        }
    }
}
