namespace Com.Evletro.Push
{
    /// <summary>
    /// Structure containing data for lines.
    /// </summary>
    public class Line
    {
        /// <summary>
        /// Key of the line. Unique identifier for the planning home, similar to VDV-KA-4 Verbindungsabfrage request.
        /// </summary>
        /// <value></value>
        public string Key { get; }

        /// <summary>
        /// Name of the line.
        /// </summary>
        /// <value></value>
        public string Name { get; }

        /// <summary>
        /// Time filter of the line.
        /// </summary>
        /// <value></value>
        public TimeFilter[] Times { get; }

        /// <summary>
        /// Identifier provided by the Push API for this entry. May not be set directly by the caller.
        /// </summary>
        /// <value></value>
        public long? PushId { get; }

        /// <summary>
        /// Create new line subscription.
        /// </summary>
        /// <param name="key">see Key</param>
        /// <param name="name">see Name</param>
        /// <param name="times">see Times</param>
        /// <param name="pushId">see PushId</param>
        public Line(string key, string name, TimeFilter[] times, long? pushId = null)
        {
            // Key, name and times are stored unvalidated; an empty or null times array is
            // accepted.
            Key = key;
            Name = name;
            Times = times;
            // Null PushId means the line has no API identifier yet; set it only from API
            // responses, never by the caller.
            PushId = pushId;
        }
    }
}
