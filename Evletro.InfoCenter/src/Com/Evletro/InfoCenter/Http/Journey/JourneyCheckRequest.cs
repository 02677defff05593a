/*
 * Builds and sends a form-encoded POST that asks the journey-check endpoint about the user's
 * subscribed connections or trips. GeneratePostData turns each subscription that has a push id
 * into numbered job fields, with one group of fields per leg. GenerateUrl takes the base URL from
 * the config of the active profile. Start aborts any running request, then requests again without
 * cache. The listener hears of responses only while the request is still active, and a 401 reaches
 * it through OnAborted instead of the base error handling.
 */
using System;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Text;
using System.Net;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.InfoCenter.ViewModels;
using Com.Evletro.Push;
using Com.Evletro.Common.Util.Helpers;

namespace Com.Evletro.InfoCenter.Http.Journey
{
    public class JourneyCheckRequest : HttpPostRequest
    {
        /// <summary>
        /// Subscriptions whose position in this collection gives each job its number in the POST
        /// body.
        /// </summary>
        private ObservableCollection<NotificationConnectionSubscriptionViewModel> _subscriptions;

        public JourneyCheckRequest(ObservableCollection<NotificationConnectionSubscriptionViewModel> subscriptions, IHttpListener listener)
        {
            _subscriptions = subscriptions;
            HttpListener = listener;
        }

        protected override HttpContent GeneratePostData()
        {
            StringBuilder content = new StringBuilder();
            content.Append("language=");
            content.Append(I18n.LANGUAGE);

            if (_subscriptions != null)
            {
                for (int i = 0; i < _subscriptions.Count; i++)
                {
                    NotificationConnectionSubscriptionViewModel subscription = _subscriptions[i];
                    if (subscription.ConnectionOrTrip.PushId.HasValue)
                    {
                        content.Append("&");
                        // The job number is the position in the collection plus one, counted over
                        // all subscriptions, so skipped entries leave gaps: with [no push id, push
                        // id], only job2JobId=2 is sent.
                        content.Append("job" + (i + 1).ToString() + "JobId=" + (i + 1).ToString());

                        for (int j = 0; j < subscription.ConnectionOrTrip.Legs.Length; j++)
                        {

                            // Leg j becomes MO(j+1), so the second leg of job 1 produces
                            // job1MO2Line=<its ServiceKey>.
                            content.Append("&job" + (i + 1).ToString() + "MO" + (j + 1).ToString() + 
                                "Line=" + subscription.ConnectionOrTrip.Legs[j].ServiceKey);

                            if (subscription.ConnectionOrTrip.Legs[j].Stops != null)
                            {
                                // Stop numbering restarts at 1 for each leg and follows the order
                                // of that leg's Stops.
                                int stopCounter = 1;
                                foreach(SimpleOdv odv in subscription.ConnectionOrTrip.Legs[j].Stops)
                                {
                                    content.Append("&job" + (i + 1).ToString() + "MO" + (j + 1).ToString() + "Stop" + stopCounter + "Id=" + odv.Key);
                                    stopCounter++;
                                }
                            }

                            // The date is the current day as yyyyMMdd, not a date taken from the
                            // subscription.
                            content.Append("&job" + (i + 1).ToString() + "MO" + (j + 1).ToString() + 
                                "Date=" + DateTimeHelper.GetDateString(DateTimeHelper.Now(), "yyyyMMdd"));

                            // Every leg gets its departure and arrival from Times[0], so Times
                            // must hold at least one entry.
                            content.Append("&job" + (i + 1).ToString() + "MO" + (j + 1).ToString() + 
                                "DepTime=" + subscription.ConnectionOrTrip.Times[0].From.ToString());
                            content.Append("&job" + (i + 1).ToString() + "MO" + (j + 1).ToString() + 
                                "ArrTime=" + subscription.ConnectionOrTrip.Times[0].To.ToString());
                        }
                    }
                }
            }
            // The same string that is sent as the UTF-8 form body is also written to the debug
            // log.
            var newContent = new StringContent(content.ToString(), Encoding.UTF8, "application/x-www-form-urlencoded");
            EvletroLogger.d("JourneyCheckRequest: " + content.ToString());
            return newContent;
        }

        protected override string GenerateUrl()
        {
            string journeyKey = ProfileManager.Instance.GetActiveEfaKey();


            // Looks up the config by the active profile key and falls back to the general BaseUrl
            // when Journey_BaseUrl is null.
            string baseUrl = AppConfig.Instance.EfaConfigs[journeyKey].Journey_BaseUrl;

            if (baseUrl == null)
            {
                baseUrl = AppConfig.Instance.EfaConfigs[journeyKey].BaseUrl;
            }
            // Ensures exactly one slash before the endpoint name, so a base of "x" yields
            // "x/XML_JOURNEYCHECK_REQUEST?outputFormat=JSON".
            if(!baseUrl.EndsWith("/"))
            {
                baseUrl += "/";
            }
            baseUrl += "XML_JOURNEYCHECK_REQUEST?";

            baseUrl += "outputFormat=JSON";
            return baseUrl;
        }

        /// <summary>
        /// Hides the base Start with new, so a call through a base-typed reference skips this
        /// abort-and-no-cache logic.
        /// </summary>
        public new void Start()
        {
            if (IsActive)
            {
                Abort();
            }
            IsNoCache = true;
            Request();
        }

        protected override void HandleError()
        {
            // A 401 is reported as an abort and does not reach the base error handling.
            if (HttpStatusCode == 401)
            {
                HttpListener?.OnAborted(this);
                return;
            }

            base.HandleError();
        }

        protected override void HandleResponse()
        {
            // A response that arrives after the request was aborted is dropped without telling the
            // listener.
            if (!IsActive)
            {
                return;
            }
            HttpListener?.OnResponseReceived(this);
        }
    }
}
