/*
 * Builds an EFA journey request URL from an origin, a destination, optional via points, a time and
 * an interval, sends it as an uncached GET, and parses the JSON reply into a list of journeys,
 * each with its line and stops. The constructors only store these values. Start aborts any active
 * request before calling Request. GenerateUrl then builds the URL, and HandleResponse or
 * HandleError report the outcome through the listener.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;

namespace Com.Evletro.InfoCenter.Http.Journey
{
    public class JourneyRequest : HttpGetRequest
    {
        private Odv _origin;
        private Odv _destination;
        private List<ViaPoint> _vias;
        /// <summary>
        /// -1 omits the date and time. A value below 2400 is read as an HHmm time on today's UTC
        /// date. Any larger value goes to the same helper as the millisecond timestamp in the other
        /// branch.
        /// </summary>
        private long _dateTime;
        /// <summary>
        /// -1 omits the intervall parameter from the URL.
        /// </summary>
        private int _intervall;

        public List<Com.Evletro.InfoCenter.Http.Journey.Journey> Journeys { get; private set; }

        /// <summary>
        /// Leaves _vias null, so GenerateUrl appends no via parameters.
        /// </summary>
        public JourneyRequest(Odv origin, Odv destination, long dateTime, int intervall, IHttpListener listener)
        {
            _origin = origin;
            _destination = destination;
            _dateTime = dateTime;
            _intervall = intervall;
            HttpListener = listener;
        }

        public JourneyRequest(Odv origin, Odv destination, List<ViaPoint> vias, long dateTime, int intervall, IHttpListener listener)
        {
            _origin = origin;
            _destination = destination;
            _vias = vias;
            _dateTime = dateTime;
            _intervall = intervall;
            HttpListener = listener;
        }

        protected override string GenerateUrl()
        {
            string efaKey = ProfileManager.Instance.GetActiveEfaKey();

            // Journey_BaseUrl falls back to the general BaseUrl of the active EFA profile when it
            // is null.
            string url = AppConfig.Instance.EfaConfigs[efaKey].Journey_BaseUrl;
            if (url == null) url = AppConfig.Instance.EfaConfigs[efaKey].BaseUrl;

            // Guarantees a trailing slash so the endpoint name is appended as its own path
            // segment.
            if (!url.EndsWith("/")) url = url + "/";

            url = url + "XML_JOURNEY_REQUEST?";
            url = url + AppConfig.Instance.EfaConfigs[efaKey].GetLanguageParameter(true);
            url = url + "&";
            url = url + "outputFormat=JSON";
            url = url + "&";
            url = url + _origin.GetParameterString("origin");
            url = url + "&";
            url = url + _destination.GetParameterString("destination");

            // Each via point adds its own "via" parameter group, in list order.
            if (_vias != null)
            {
                foreach(ViaPoint v in _vias)
                {
                    url = url + "&";
                    url = url + v.Point.GetParameterString("via");
                }
            }

            if (_dateTime != -1)
            {
                // The time is appended exactly as stored, with no zero padding. For example, 830
                // yields itdTime=830 together with today's UTC date.
                if (_dateTime < 2400)
                {
                    url = url + "&itdDate=";
                    url = url + Com.Evletro.Common.Util.Helpers.DateTimeHelper.GetTimeString(DateTime.UtcNow.Ticks / TimeSpan.TicksPerMillisecond, "yyyyMMdd");
                    url = url + "&itdTime=";
                    url = url + _dateTime.ToString();
                }
                else
                {
                    url = url + "&itdDate=";
                    url = url + Com.Evletro.Common.Util.Helpers.DateTimeHelper.GetTimeString(_dateTime, "yyyyMMdd");
                    url = url + "&itdTime=";
                    url = url + Com.Evletro.Common.Util.Helpers.DateTimeHelper.GetTimeString(_dateTime, "HHmm");
                }
            }

            if (_intervall != -1)
            {
                url = url + "&intervall=";
                url = url + _intervall.ToString();
            }

            // Extra parameters from the base request are added only when non-empty, which avoids a
            // dangling "&".
            string urlParams = GenerateAdditionalParameterString();
            if (urlParams != null && urlParams.Length > 0)
            {
                url = url + "&";
                url = url + urlParams;
            }

            return url;
        }

        public void Start()
        {
            // Restarting replaces the running request, so callbacks only come from the latest one.
            if(IsActive)
            {
                Abort();
            }

            // Set before Request so this request is sent with caching disabled.
            IsNoCache = true;
            Request();
        }

        protected override void HandleError()
        {
            // A 401 is reported to the listener as an abort instead of going through the base
            // error handling.
            if(HttpStatusCode == 401)
            {
                if( HttpListener != null ) HttpListener.OnAborted(this);
            }
            else
            {
                base.HandleError();
            }
        }

        protected override void HandleResponse()
        {
            // Drops responses that arrive after the request was aborted.
            if (!IsActive) return;

            StreamReader reader = new StreamReader(InputStream);
            string responseString = reader.ReadToEnd();
            reader.Dispose();

            // The list is created before parsing, so after a parse failure Journeys keeps the
            // journeys added before the exception.
            Journeys = new List<Com.Evletro.InfoCenter.Http.Journey.Journey>();

            try
            {
                JObject root = JObject.Parse(responseString);
                JArray journeyArray = (JArray)root["journeys"];
                foreach (JObject journeyObject in journeyArray)
                {
                    //Fahrt
                    Com.Evletro.InfoCenter.Http.Journey.Journey journey = new Com.Evletro.InfoCenter.Http.Journey.Journey();

                    //Fahrt Linie
                    JObject mode = (JObject)journeyObject["mode"];
                    journey.Line = new Line();
                    journey.Line.Name = (string)mode["name"];
                    journey.Line.Number = (string)mode["number"];
                    journey.Line.Name = (string)mode["name"];
                    journey.Line.MotType = (int)mode["type"];
                    journey.Line.MotCode = (int)mode["code"];
                    journey.Line.DestinationText = (string)mode["destination"];
                    journey.Line.Description = (string)mode["desc"];

                    // ID holen über diva (efa doesn't provide an ID apart from diva)
                    JObject diva = (JObject)mode["diva"];
                    journey.Line.Branch = (string)diva["branch"];
                    string line = (string)diva["line"];
                    // The line Id is the diva line with the branch prefix cut off. For example,
                    // branch "21" and line "21012" give Id "012". A missing or too short value
                    // throws, and the catch below handles it.
                    journey.Line.Id = line.Substring(journey.Line.Branch.Length);
                    journey.Line.Direction = (string)diva["dir"];
                    journey.Line.Project = (string)diva["project"];
                    journey.Line.Net = (string)diva["network"];

                    // Fahrt Stops
                    JArray stopsArray = (JArray)journeyObject["stops"];
                    foreach (JObject stopJObject in stopsArray)
                    {
                        Odv stop = new Odv();
                        stop.Id = (string)stopJObject["id"];
                        stop.Area = (string)stopJObject["area"];

                        stop.AdditionalStopInfo.GlobalId = (string)stopJObject["gid"];
                        stop.AdditionalStopInfo.PointGlobalId = (string)stopJObject["pointGid"];

                        stop.Name = (string)stopJObject["name"];
                        stop.PlaceName = (string)stopJObject["place"];

                        journey.Stops.Add(stop);
                    }

                    Journeys.Add(journey);
                }

                // The listener is notified only if the request was not aborted during parsing.
                if (IsActive && HttpListener != null )
                {
                    HttpListener.OnResponseReceived(this);
                }
            }
            catch(Exception) // Ingore response if any exception occurs during parse
            {
                // Any exception while parsing, such as a missing field or a failed cast, is
                // reported as an abort rather than a response.
                if(IsActive && HttpListener != null )
                {
                    HttpListener.OnAborted(this);
                }
            }
        }
    }
}
