/*
 * Sends a GET request built from a trip and a season ticket, and turns the JSON reply into public
 * status fields and a list of tickets. The constructor flattens the trip's ticket values and zones
 * and the season ticket's price level and zones into private strings. GenerateUrl places those
 * strings in the query, and HandleResponse fills the public fields before it notifies
 * HttpListener. Start aborts a request still running on the same instance before it sends again.
 */
using System;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Efa.Basic;
using System.IO;
using Newtonsoft.Json.Linq;
using Com.Evletro.Common.Profile;
using System.Web;
using System.Collections.Generic;
using Com.Evletro.Common.I18n;

namespace JalroNor.Http
{
    public class ConnectionTicketValidationRequest : HttpGetRequest
    {
        /// <summary>
        /// Success, ErrorCode and ErrorMessage are read from every reply; ResultCode and
        /// ResultMessage are read only when Success is true, so otherwise they stay null.
        /// </summary>
        public bool Success;
        public string ErrorCode;
        public string ErrorMessage;
        public string ResultCode;
        public string ResultMessage;


        private string Ride_SingleTicket;
        private string Ride_CommuterTicket;
        private string Ride_Zones;
        private string CommuterTicket;
        private string CommuterTicket_Zones;

        public List<Ticket> ticketList;

        public ConnectionTicketValidationRequest(SeasonTicket ticket, Trip trip)
        {
            // A trip without a SINGLE_TICKET or a JahresAbo ticket sends that field empty.
            Ticket singleTicket = trip.Tickets.Find(obj => obj.Key.Equals("SINGLE_TICKET"));
            Ticket commuterTicket = trip.Tickets.Find(obj => obj.Key.Equals("JahresAbo"));

            // A null value here is sent as an empty query value, because concatenating null adds
            // nothing and HttpUtility.UrlEncode returns null for null.
            Ride_SingleTicket = singleTicket?.Units;
            Ride_CommuterTicket = commuterTicket?.Category;
            Ride_Zones = GetZonesString(trip.TariffZones);

            CommuterTicket = ticket.PriceLevel;
            CommuterTicket_Zones = GetZonesString(ticket.Zones);
        }

        /// <summary>
        /// Joins zones with commas, so ["10","20","30"] gives "10,20,30" and an empty list gives
        /// "". A comma follows each zone whose value differs from the last zone's value.
        /// </summary>
        private String GetZonesString(List<string> zones)
        {
            string result = "";
            foreach (string zone in zones)
            {
                result += zone;
                if (!zones[zones.Count - 1].Equals(zone))
                {
                    result += ",";
                }
            }
            return result;
        }

        protected override string GenerateUrl()
        {
            string urlEncoding = ProfileManager.Instance.GetActiveEfa().URLEncoding;

            string requestUrl = "https://www.transit.example/api/anschlussfahrschein";
            requestUrl += ("?Ride_SingleTicket=" + Ride_SingleTicket);
            requestUrl += ("&Ride_CommuterTicket=" + HttpUtility.UrlEncode(Ride_CommuterTicket));
            requestUrl += ("&Ride_Zones=" + Ride_Zones);
            requestUrl += ("&CommuterTicket=" + HttpUtility.UrlEncode(CommuterTicket));
            requestUrl += ("&CommuterTicket_Zones=" + CommuterTicket_Zones);

            return requestUrl;
        }

        protected override void HandleResponse()
        {
            // A reply that arrives after the request is no longer active is dropped without
            // notifying the listener.
            if (!IsActive) { return; }

            StreamReader reader = new StreamReader(InputStream);
            string responseString = reader.ReadToEnd();
            reader.Dispose();

            JObject parsedJSON = JObject.Parse(responseString);

            ticketList = new List<Ticket>();

            try
            {
                // These casts and ToString calls throw when a key is missing or holds the wrong
                // type, and the catch then reports the request as aborted.
                Success = (bool)parsedJSON["Success"];
                ErrorCode = parsedJSON["ErrorCode"].ToString();
                ErrorMessage = parsedJSON["ErrorMessage"].ToString();

                if (Success)
                {
                    ResultCode = parsedJSON["ResultCode"].ToString();
                    ResultMessage = parsedJSON["ResultMessage"].ToString();
                }

                // Tickets are read whether or not Success is true, and a missing "Tickets" key
                // leaves ticketList empty.
                JArray tickets = (JArray)parsedJSON["Tickets"];
                if (tickets != null)
                {
                    foreach (var ticketToken in tickets)
                    {
                        JObject jsonTicket = (JObject)ticketToken;
                        Ticket ticket = new Ticket();
                        ticket.Uid = (string)jsonTicket["Id"];
                        ticket.Category = (string)jsonTicket["FareCategory"];
                        ticket.Fare = (float)jsonTicket["Fare"];
                        if (!String.IsNullOrEmpty(ticket.Uid))
                        {
                            // Name is looked up under a key built from the first four characters
                            // of Uid, so "AFAS-Mobil" gives "ConnectionTicket_AFAS". A Uid shorter
                            // than four characters throws and ends in OnAborted.
                            ticket.Name = I18n.Get("ConnectionTicket_" + ticket.Uid.Substring(0, 4));
                        }
                        ticketList.Add(ticket);
                    }
                }

                // The listener is called only after every field and ticket is filled, so it can
                // read them straight from this request.
                if (IsActive && HttpListener != null)
                {
                    HttpListener.OnResponseReceived(this);
                }
            }
            catch (Exception)
            {
                if (IsActive && HttpListener != null)
                {
                    HttpListener.OnAborted(this);
                }
            }
        }

        public void Start()
        {
            if (IsActive)
            {
                Abort();
            }
            IsNoCache = true;
            Request();
        }
    }
}
