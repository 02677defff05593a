/*
 * Converts between DateTime and long millisecond stamps, and formats times and dates with the
 * app's culture.
 */
using System;

namespace Com.Evletro.Common.Util.Helpers
{
    /// <summary>
    /// Time stamps are milliseconds since 0001-01-01 (DateTime.Ticks / 10000).
    /// </summary>
    public static class DateTimeHelper
    {
        public static DateTime Now() => DateTime.Now;

        /// <summary>
        /// Multiplies by 10000 ticks per millisecond, e.g. stamp 3 gives 30000 ticks. A stamp
        /// outside the DateTime range makes the constructor throw.
        /// </summary>
        public static DateTime GetDateTime(long stamp) => new DateTime(stamp * TimeSpan.TicksPerMillisecond);

        /// <summary>
        /// Integer division drops sub-millisecond ticks, so GetDateTime(GetStamp(d)) can be up to
        /// just under a millisecond earlier than d.
        /// </summary>
        public static long GetStamp(DateTime dateTime) => dateTime.Ticks / TimeSpan.TicksPerMillisecond;

        public static string GetTimeString(long stamp, string format) => GetDateTime(stamp).ToString(format, Com.Evletro.Common.I18n.I18n.CULTURE);

        public static string GetDateString(DateTime dateTime, string format = "d") => dateTime.ToString(format, Com.Evletro.Common.I18n.I18n.CULTURE);

        /// <summary>
        /// "45 min" below an hour, else "1:05 h".
        /// </summary>
        public static string GetDurationStringFromDurationMin(int minutes) =>
            minutes < 60 ? minutes + " min" : minutes / 60 + ":" + (minutes % 60).ToString("00") + " h";
    }
}
