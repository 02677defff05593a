/*
 * Asks the active EFA for the departures at the origin from the given date and time over a
 * 60-minute span. Realtime is requested only when the active EFA allows it and the app setting
 * UseRealtime is "1", whose default comes from AppConfig. HandleResponse maps each departureList
 * entry to a Departure, turning planned and realtime date-time objects into stamps, and then tells
 * the listener.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Newtonsoft.Json.Linq;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// The departures at a stop within the hour from a time (XML_DM_REQUEST), with realtime when
    /// the EFA and the rider's setting allow it and the rider's EFA settings.
    /// </summary>
    public class DepartureRequest : EfaRequest
    {
        /// <summary>
        /// Supplies the stop parameters through its dm parameter string.
        /// </summary>
        private readonly Odv _origin;
        private readonly DateTime _dateTime;

        public List<Departure> Departures { get; private set; }

        public DepartureRequest(Odv origin, DateTime dateTime, IHttpListener listener)
        {
            _origin = origin;
            _dateTime = dateTime;
            HttpListener = listener;
        }

        protected override string GenerateUrl()
        {
            // With the EFA's UseRealtime false the flag is false whatever the rider chose;
            // otherwise a stored "0" also gives false.
            bool realtime = ProfileManager.Instance.GetActiveEfa().UseRealtime
                && SettingsHelper.GetValue("UseRealtime", Keys.App, AppConfig.Instance.Settings_DefaultUseRealtime ? "1" : "0") == "1";
            // Date and time use the invariant culture, e.g. 9:05 becomes itdTime=0905, independent
            // of the device's culture.
            return GenerateEfaUrl("XML_DM_REQUEST", _origin.GetParameterString("dm")
                + "&itdDate=" + _dateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture) + "&itdTime=" + _dateTime.ToString("HHmm", CultureInfo.InvariantCulture)
                + "&timeSpan=60&mode=direct&useRealtime=" + (realtime ? "1" : "0"));
        }

        protected override void HandleResponse()
        {
            // When IsActive is false the response is neither parsed nor passed to the listener.
            if (!IsActive) return;
            // A missing notes entry gives an empty list, and a note without a priority gets
            // "normal".
            Departures = ((JArray)ReadJson()["departureList"]).Select(d => new Departure
            {
                Line = ParseLine((JObject)d["mode"]),
                Stop = ParseOdv((JObject)d["stop"]),
                Platform = (string)d["platform"],
                PlannedDepartureTime = ParseStamp(d["dateTime"]),
                RealtimeDepartureTime = ParseStamp(d["realDateTime"]),
                Notes = (d["notes"] ?? new JArray()).Select(n => new Note { Type = (string)n["type"], Header = (string)n["header"], Priority = (string)n["priority"] ?? "normal" }).ToList(),
            }).ToList();
            // The listener is told only after Departures is filled.
            HttpListener?.OnResponseReceived(this);
        }

        /// <summary>
        /// A missing or null date-time object gives 0, so a departure without realtime data has
        /// RealtimeDepartureTime 0; otherwise the date "yyyyMMdd" and time "HHmm" are joined and
        /// parsed as "yyyyMMddHHmm" before conversion to a stamp.
        /// </summary>
        private static long ParseStamp(JToken dateTime) => dateTime == null || dateTime.Type == JTokenType.Null ? 0
            : DateTimeHelper.GetStamp(DateTime.ParseExact((string)dateTime["date"] + (string)dateTime["time"], "yyyyMMddHHmm", CultureInfo.InvariantCulture));
    }
}
