/*
 * Compares time filters and turns one into display text made of a day list and a time range.
 * GetAsFormattedString joins GetTextForDays and GetTextForDuration with a space, and both read
 * localized text through I18n. Times are HHMM integers, and bits 0 to 6 of DaysOfWeek index the
 * localized day names.
 */
using Com.Evletro.Common.I18n;
using Com.Evletro.Push;
using System;

namespace Evletro.InfoCenter.Util
{
    public class TimeFilterHelper
    {
        /// <summary>
        /// Unlike object.Equals, this returns false when both arguments are null. Otherwise both
        /// must be TimeFilter with equal From, To and DaysOfWeek.
        /// </summary>
        public static bool Equals(object obj1, object obj2)
        {
            if (obj1 == null || obj2 == null)
                return false;
            if (!(obj1 is TimeFilter) || !(obj2 is TimeFilter))
                return false;
            if (((TimeFilter)obj1).From != ((TimeFilter)obj2).From)
                return false;
            if (((TimeFilter)obj1).To != ((TimeFilter)obj2).To)
                return false;
            if (((TimeFilter)obj1).DaysOfWeek != ((TimeFilter)obj2).DaysOfWeek)
                return false;
            return true;
        }

        /// <summary>
        /// Reads time as HHMM: 930 gives "09" and 1705 gives "17". Only single digits are padded.
        /// </summary>
        private static string GetHour(int time)
        {
            string hour = (time / 100).ToString();
            if (hour.Length == 1)
            {
                hour = "0" + hour;
            }
            return hour;
        }

        /// <summary>
        /// Keeps the last two digits: 1705 gives "05".
        /// </summary>
        private static string GetMinute(int time)
        {
            string minute = (time % 100).ToString();
            if (minute.Length == 1)
            {
                minute = "0" + minute;
            }
            return minute;
        }

        /// <summary>
        /// Converts the TimeFilter to an string.
        /// </summary>
        /// <returns>String representation of TimeFilter.</returns>
        /// <param name="time">TimeFilter.</param>
        internal static string GetAsFormattedString(TimeFilter time)
        {
            return GetTextForDays(time) + " " + GetTextForDuration(time);
        }

        private static string GetTextForDuration(TimeFilter time)
        {
            // The template carries the placeholders -from- and -to-, which are replaced by HH:MM
            // text such as 09:30.
            string baseText = I18n.Get("NotificationPage_DurationTemplate", null);
            string from = GetHour(time.From) + ":" + GetMinute(time.From);
            string to = GetHour(time.To) + ":" + GetMinute(time.To);
            return baseText.Replace("-from-", from).Replace("-to-", to);
        }

        private static string GetTextForDays(TimeFilter time)
        {
            int days = time.DaysOfWeek;
            string[] day = GetDays();

            int[] daysOfIndividualDays = new int[7];
            // Conversion from int to array
            for (int i = 2; i != -1;)
            {
                // The loop visits i = 2 through 7 and then 1 before it stops, so each index 0 to 6
                // receives bit i - 1 of DaysOfWeek. Higher bits are ignored.
                int bit = (days >> (i - 1)) & 1;
                daysOfIndividualDays[i - 1] = bit;
                if (i == 1)
                    i = -1;
                else if (i == 7)
                    i = 1;
                else
                    i++;
            }
            string result = "";
            // Runs of three or more days collapse to first - last. With all seven bits set (127),
            // index 0 adds day[0] and a space, index 1 adds "- ", and index 6 adds day[6]. Bits 5
            // and 6 alone (96) give "day[5], day[6]".
            for (int i = 0; i < 7; i++)
            {
                if (daysOfIndividualDays[i] == 1)
                {
                    if (i == 0)
                    {
                        if (daysOfIndividualDays[1] == 1 && daysOfIndividualDays[2] == 1)
                        {
                            result += day[i] + " ";
                        }
                        else
                        {
                            result += day[i] + ", ";
                        }
                    }
                    else if (i == 6)
                    {
                        result += day[i];
                    }
                    else if (daysOfIndividualDays[i - 1] == 1 && daysOfIndividualDays[i + 1] == 1)
                    {
                        if (!result.EndsWith("- "))
                        {
                            result += "- ";
                        }
                    }
                    else if (i != 5 && (daysOfIndividualDays[i + 1] == 1 && daysOfIndividualDays[i + 2] == 1))
                    {
                        // The i != 5 check keeps i + 2 inside the seven-entry array.
                        result += day[i] + " ";
                    }
                    else
                    {
                        result += day[i] + ", ";
                    }
                }
            }
            return result;
        }

        private static string[] GetDays()
        {
            // The list needs at least seven comma-separated names, because entries 0 to 6 are
            // indexed.
            string txtDays = I18n.Get("NotificationPage_DayList", null);
            char[] splitSymbol = ",".ToCharArray();
            return txtDays.Split(splitSymbol);
        }
    }
}
