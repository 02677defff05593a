namespace Com.Evletro.Push
{

    /// <summary>
    /// Structure containing time filter for connection, trip, line, or stop.
    /// </summary>
    public class TimeFilter
    {
        /// <summary>
        /// Earliest time of day the filter wants to be notified about. Given in minutes since midnight.
        /// </summary>
        /// <value></value>
        public int From {
            // Only a getter, so From is fixed once the constructor has run.
            get;
        }

        /// <summary>
        /// Latest time of day the filter wants to be notified about. Given in minutes since midnight.
        /// </summary>
        /// <value></value>
        public int To { get; }

        /// <summary>
        /// Mask of days the filter should be valid on.
        /// </summary>
        /// <value></value>
        public int DaysOfWeek { get; }


        /// <summary>
        /// How many minutes in the future departures may be from now to still trigger a notification.
        /// </summary>
        /// <value></value>
        public int Threshold { get; }


        /// <summary>
        /// Time when this filter expires. Given in seconds since the Unix epoch (today).
        /// </summary>
        /// <value></value>
        public long? ValidUntil { get; }

        /// <summary>
        /// Create new TimeFilter.
        /// </summary>
        /// <param name="from">Earliest time of day the filter wants to be notified about. Given in minutes since midnight.</param>
        /// <param name="to">Latest time of day the filter wants to be notified about. Given in minutes since midnight.</param>
        /// <param name="daysOfWeek">Mask of days the filter should be valid on.</param>
        /// <param name="threshold">How many minutes in the future departures may be from now to still trigger a notification.</param>
        /// <param name="validUntil">Time when this filter expires. Given in seconds since the Unix epoch (today).</param>
        public TimeFilter(int from, int to, int daysOfWeek, int threshold, long? validUntil = null)
        {
            // No range check: From and To are expected as minutes since midnight, for example 7:30
            // is 450, but values outside 0 to 1439 or From after To are stored as given.
            From = from;
            To = to;
            // The day mask is stored unchanged; nothing here checks which bits are set.
            DaysOfWeek = daysOfWeek;
            // Threshold is in minutes; 15 means departures up to fifteen minutes ahead may still
            // trigger a notification.
            Threshold = threshold;
            // Null ValidUntil means no expiry time is given for this filter.
            ValidUntil = validUntil;
        }
    }
}
