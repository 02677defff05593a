/*
 * Ticket view model that, besides the base ticket data, carries the trip the ticket belongs to and
 * decides what a tap on the ticket does. If the ticket's key is in a fixed list of online-shop
 * products, the tap builds a shop query URL from the ticket id, the departure date, the first and
 * last stops, the trip's tariff zones and a season designator, then opens it; otherwise the tap
 * hands the ticket to the configured ticketing manager. Price and subtitle are set from outside
 * through SetTicketPrice and TicketSubtitle.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using System.Text;
using EvletroCommon = Com.Evletro.Common;
using EvletroCommonViewModels = Com.Evletro.Common.ViewModels;
using Xamarin.Forms;
using Com.Evletro.Common.Util;
using JalroNor.Util;
using Com.Evletro.Common.Efa.Basic;

namespace JalroNor.ViewModels {
    public class TELRILORTicketViewModel : EvletroCommonViewModels.Ticketing.TicketViewModel {

        protected ICommand _viewClickCommand;
        private EvletroCommon.Efa.Basic.Trip _trip;

        /// <summary>
        /// Matched exactly against the ticket Key, so child fares need their own _Child entries.
        /// </summary>
        private List<string> _onlineShopAvailableTickets = new List<string> {
        "4er-Ticket (Ticketpreis)",
        "4er-Ticket (Ticketpreis)_Child",
        "10er-Streifenkarte (Ticketpreis)",
        "10er-Streifenkarte (Ticketpreis)_Child",
        "7-Tage-MobiCard",
        "31-Tage-MobiCard",
        "9-Uhr-MobiCard",
        "Abo 3",
        "Abo 6",
        "Jahres Abo 9 Uhr",
        "JahresAbo",
        "JahresAbo Plus"
    };

        private string _onlineShopURL = "https://shop.transit.example/fahrplanauskunft?";

        /// <summary>
        /// Returns only what SetTicketPrice stored; it starts as an empty string.
        /// </summary>
        public override string TicketPrice {
            get {
                return _ticketPrice;
            }
        }

        public string TicketInfoText {
            get {
                string retVal = "";
                // Looks for the attribute key Text; when it is absent an empty string comes back,
                // which also hides the text through TicketInfoTextIsVisible.
                foreach (KeyValuePair<string, string> attr in _ticket.Attributes) {
                    string key = attr.Key;
                    if (attr.Key.Equals("Text")) {
                        retVal = _ticket.Attributes[key];
                    }
                }

                return retVal;
            }
        }

        public bool TicketInfoTextIsVisible {
            get {
                return !string.IsNullOrEmpty(TicketInfoText);
            }
        }

        public bool ShowOnlinePurchaseButton {
            get {
                return _onlineShopAvailableTickets.Contains(_ticket.Key);
            }
        }

        public ICommand ViewClickCommand {
            get {
                // Created once on first read and cached, so every later read returns the same
                // command instance.
                if (_viewClickCommand == null) {

                    _viewClickCommand = new Command(() => {
                        // Checked when the command runs, not when it is created.
                        if (ShowOnlinePurchaseButton) {

                            StringBuilder urlBuilder = new StringBuilder(_onlineShopURL);
                            string fareId = _ticket.Uid;

                            // The query is built as name=value pairs in the order id, gueltig,
                            // start, ziel, zones, gebiet, each followed by &, including the last
                            // one.
                            urlBuilder.Append("id=");
                            urlBuilder.Append(fareId);
                            urlBuilder.Append("&");

                            // The stamp is treated as milliseconds and scaled to 100 ns ticks
                            // counted from 0001-01-01; for example 1 becomes 10000 ticks, one
                            // millisecond past that start.
                            DateTime dt = new DateTime(_trip.RealtimeDepartureStamp * TimeSpan.TicksPerMillisecond);
                            // Only the calendar day of the departure is passed, as an eight-digit
                            // yyyyMMdd value.
                            string date = dt.ToString("yyyyMMdd");

                            urlBuilder.Append("gueltig=");
                            urlBuilder.Append(date);
                            urlBuilder.Append("&");

                            Odv fromOdv = _trip.FirstPublicTransportStop;
                            string fromStop = fromOdv.Id;
                            // A stop's GlobalId is preferred when present, otherwise its Id is
                            // used; the destination below follows the same rule.
                            if(fromOdv.AdditionalStopInfo.GlobalId != null) {
                                fromStop = fromOdv.AdditionalStopInfo.GlobalId;
                            }

                            urlBuilder.Append("start=");
                            urlBuilder.Append(fromStop);
                            urlBuilder.Append("&");

                            Odv toOdv = _trip.LastDestinationStop;
                            string toStop = toOdv.Id;
                            if(toOdv.AdditionalStopInfo.GlobalId != null) {
                                toStop = toOdv.AdditionalStopInfo.GlobalId;
                            }

                            urlBuilder.Append("ziel=");
                            urlBuilder.Append(toStop);
                            urlBuilder.Append("&");

                            StringBuilder zonesSb = new StringBuilder();
                            int count = 0;
                            // Zones are joined with commas, so zones A and B give A,B.
                            foreach (string zone in _trip.TariffZones) {
                                if (count > 0) {
                                    zonesSb.Append(",");
                                }
                                zonesSb.Append(zone);
                                count++;
                            }

                            // An empty zone list is left out of the URL.
                            if (zonesSb.Length > 0) {
                                urlBuilder.Append("zones=");
                                urlBuilder.Append(zonesSb.ToString());
                                urlBuilder.Append("&");
                            }

                            // Only the first trip ticket with a non-empty DESIGNATOR_SEASON_TICKET
                            // attribute supplies gebiet; the break stops there, and if none is
                            // found no gebiet pair is added.
                            foreach (Ticket t in _trip.Tickets) {
                                if(t.Attributes.ContainsKey("DESIGNATOR_SEASON_TICKET")) {
                                    string season = t.Attributes["DESIGNATOR_SEASON_TICKET"];
                                    if(!string.IsNullOrEmpty(season)) {
                                        urlBuilder.Append("gebiet=");
                                        urlBuilder.Append(season);
                                        urlBuilder.Append("&");
                                        break;
                                    }
                                }
                            }
                            string url = urlBuilder.ToString();

                            EvletroCommon.Util.EvletroLogger.d("Online Purchase: " + url);

                            Device.OpenUri(new Uri(url));
                        } else {
                            // Tickets outside the shop list go to ShowProduct; with no ticketing
                            // manager configured the tap does nothing.
                            if (AppConfig.Instance.TicketingManager != null) {
                                AppConfig.Instance.TicketingManager.ShowProduct(_ticket, null);
                            }
                        }
                    });

                }
                return _viewClickCommand;
            }
        }

        private string _ticketSubtitle = "";

        private string _ticketPrice = "";

        public string TicketSubtitle {
            get { return _ticketSubtitle; }
            set {
                _ticketSubtitle = value;
                // Raises the change notification so bound views pick up the new subtitle.
                OnPropertyChanged("TicketSubtitle");
            }
        }

        private bool _ticketSubtitleHasNewLine;

        public bool TicketSubtitleHasNewLine {
            get {
                // Derived from the current subtitle, so a subtitle of two lines joined with
                // Environment.NewLine gives true.
                return _ticketSubtitle.Contains(Environment.NewLine);
            }
            set {
                _ticketSubtitleHasNewLine = value;
                OnPropertyChanged("TicketSubtitleHasNewLine");
            }
        }

        public bool IsAfasAdultDefaultTicketView { get; set; }

        public bool IsAfasChildDefaultTicketView { get; set; }

        /// <summary>
        /// The trip is kept for the online-shop URL, which reads its departure stamp, stops, zones
        /// and tickets.
        /// </summary>
        public TELRILORTicketViewModel(EvletroCommon.Efa.Basic.Ticket ticket, Trip trip) : base(ticket) {
            _trip = trip;
        }

        public void SetTicketPrice(string value) {
            // Unlike TicketSubtitle, no change notification is raised when the price is set.
            _ticketPrice = value;
        }
    }
}
