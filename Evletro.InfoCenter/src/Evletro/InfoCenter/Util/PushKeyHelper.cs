using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Efa.Basic;

namespace Evletro.InfoCenter.Util
{
    /// <summary>
    /// Builds the string keys the notification server uses to identify subscriptions.
    /// </summary>
    public class PushKeyHelper
    {
        /// <summary>
        /// Gets the line push key.
        /// </summary>
        /// <returns>The line push key.</returns>
        /// <param name="line">Line.</param>
        public static string GetLinePushKey(Line line)
        {
            // Branch and Id are joined with no separator, so the key is Net, a colon, then Branch
            // and Id run together.
            return line.Net + ":" + line.Branch + line.Id;
        }

        /// <summary>
        /// Gets the stop push key.
        /// </summary>
        /// <returns>The stop push key.</returns>
        /// <param name="odv">Stop.</param>
        public static string GetStopPushKey(Odv odv)
        {
            return odv.Id;
        }

        /// <summary>
        /// Gets the trip push key.
        /// </summary>
        /// <returns>The trip push key.</returns>
        /// <param name="trip">Trip.</param>
        public static string GetTripPushKey(Trip trip)
        {
            // The key holds only the planned departure date as yyyyMMdd, so two trips on the same
            // day get the same key.
            return DateTimeHelper.GetTimeString(trip.PlannedDepartureStamp, "yyyyMMdd");
        }

        public static string GetLinePushKeyForTripLeg(Line line)
        {
            // Both branches end in "::", so the key keeps the same shape whether or not a
            // direction is set.
            if (!string.IsNullOrEmpty(line.Direction))
            {
                return GetLinePushKey(line) + "::" + line.Direction;
            } else
            {
                return GetLinePushKey(line) + "::";
            }
        }

        public static string GetConnectionPushKey()
        {
            // Always returns an empty string.
            return "";
        }
    }
}
