/*
 * Fills the connection-ticket list for one trip. It loads the stored season tickets, and when one
 * matches the main season ticket setting it sends a ConnectionTicketValidationRequest; otherwise
 * it uses two fixed default tickets. Loading reports back through an event that
 * LoadStoredSeasonTickets subscribes and RemoveEventListener unsubscribes, so the two calls belong
 * together. Each path ends with a command to ControllerListener: an update, a validation error or
 * a result-code dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.I18n;
using EOSAPI = EOS;
using Com.Evletro.Common.Profile;
using JalroNor.Http;
using Evletro.Companion.Controller.Page;
using Com.Evletro.Companion.ViewModels.Ticketing;
using EOS;
using System;

namespace JalroNor.Pages
{

    public class TELRILORTripTicketPageController : TripTicketPageController
    {

        private EOSTicketingManager _ticketManager;

        public SeasonTicketViewModel MainSeasonTicketVM;

        /// <summary>
        /// Holds the ResultCode of the last reply whose ErrorCode was "0", and it is not reset by
        /// errors or by the default tickets.
        /// </summary>
        public string LastResultCode { get; private set; }

        public TELRILORTripTicketPageController(Trip trip) : base(trip)
        {
            _ticketManager = (EOS.EOSTicketingManager)AppConfig.Instance.TicketingManager;
        }

        public void LoadStoredSeasonTickets()
        {
            // Subscribing before the load call lets a load that finishes inside
            // LoadStoredSeasonTickets still reach ReloadSeasonTickets.
            _ticketManager.ManagerHelper().OnSeasonTicketsLoaded += ReloadSeasonTickets;
            _ticketManager.ManagerHelper().LoadStoredSeasonTickets();
        }

        public void RemoveEventListener()
        {
            // Without this, each further LoadStoredSeasonTickets call adds another subscription,
            // and ReloadSeasonTickets then runs once per subscription.
            _ticketManager.ManagerHelper().OnSeasonTicketsLoaded -= ReloadSeasonTickets;
        }

        public void ReloadSeasonTickets(object sender, System.EventArgs e)
        {
            //Launch service call to get connection tickets only when main season ticket is set
            List<SeasonTicket> storedTickets = _ticketManager.ManagerHelper().GetStoredSeasonTickets();
            // This value is matched through each ticket's Id.Equals, so it must have the same type
            // as Id for any ticket to match.
            System.Object mainSeasonTicketId = ProfileManager.Instance.GetAppSetting("MainSeasonTicket", null);
            if ((storedTickets != null) && (storedTickets.Count > 0) && (mainSeasonTicketId != null))
            {
                SeasonTicket mainSeasonTicket = storedTickets.Find(t =>
                {
                    return t.Id.Equals(mainSeasonTicketId);
                });
                if (mainSeasonTicket != null)
                {
                    // No UPDATE command is sent on this path, so the cleared list stays empty in
                    // the view until OnResponseReceived handles the reply.
                    ConnectionTickets.Clear();
                    MainSeasonTicketVM = new SeasonTicketViewModel(mainSeasonTicket);
                    RequestConnectionTickets(mainSeasonTicket);
                } else
                {
                    GenerateDefaultConnectionTickets();
                }
            } else
            {
                GenerateDefaultConnectionTickets();
            }
        }

        private void FillDefaultConnectionTickets()
        {
            this.ConnectionTickets.Clear();
            Ticket adultTicket = new Ticket();
            adultTicket.Uid = "AFAS-Mobil";
            adultTicket.Name = "Anschlussfahrkarte (Erw.) - online";
            _ticketManager.ManagerHelper().TransformTicket(adultTicket, _trip);
            // The defaults are checked with a false flag, while tickets from a reply are checked
            // with true.
            adultTicket.Purchasable = _ticketManager.ManagerHelper().IsTicketPurchasable(adultTicket, false);
            ConnectionTickets.Add(adultTicket);
            Ticket childTicket = new Ticket();
            childTicket.Uid = "AFAS-Kind-Mobil";
            childTicket.Name = "Anschlussfahrkarte (Kind) - online";
            _ticketManager.ManagerHelper().TransformTicket(childTicket, _trip);
            childTicket.Purchasable = _ticketManager.ManagerHelper().IsTicketPurchasable(childTicket, false);
            ConnectionTickets.Add(childTicket);
        }

        private void GenerateDefaultConnectionTickets()
        {
            FillDefaultConnectionTickets();

            //default update command
            EvletroCommand evletroCommand = new EvletroCommand(EvletroCommandAction.UPDATE);
            // The default path refreshes the view at once, because no request is pending.
            this.ControllerListener.OnCommandTriggered(this, evletroCommand);
        }

        private void RequestConnectionTickets(SeasonTicket seasonTicket)
        {
            new ConnectionTicketValidationRequest(seasonTicket, _trip)
            {
                // The controller gets the reply through OnResponseReceived. The request object is
                // not kept, so a later call starts a separate request and does not abort this one.
                HttpListener = this
            }.Start();
        }

        public override void OnResponseReceived(HttpRequest request)
        {
            ConnectionTicketValidationRequest connectionTicketRequest = request as ConnectionTicketValidationRequest;
            if (connectionTicketRequest != null)
            {
                //If there is a validation error show error message and return
                if (!connectionTicketRequest.ErrorCode.Equals("0"))
                {
                    this.ConnectionTickets.Clear();

                    EvletroCommand errorCommand = new EvletroCommand(EvletroCommandAction.SHOW_VALIDATION_ERROR);
                    errorCommand.SetParameter(EvletroCommandParameter.DIALOGPARAMETERS, connectionTicketRequest.ErrorCode);
                    this.ControllerListener.OnCommandTriggered(this, errorCommand);
                } else
                {
                    this.LastResultCode = connectionTicketRequest.ResultCode;
                    // Result codes "0", "-1" and "-2" open a dialog instead of listing tickets,
                    // and the list cleared in ReloadSeasonTickets stays empty. Any other code,
                    // such as "1", lists the returned tickets.
                    if (connectionTicketRequest.ResultCode.Equals("0") || connectionTicketRequest.ResultCode.Equals("-1") || connectionTicketRequest.ResultCode.Equals("-2"))
                    {
                        //open AFAS dialog with resultCode param (0, -1, -2)
                        EvletroCommand afasCommand = new EvletroCommand(EvletroCommandAction.UPDATE_AFAS_RESULTCODE);
                        afasCommand.SetParameter(EvletroCommandParameter.DIALOGPARAMETERS, connectionTicketRequest.ResultCode);
                        this.ControllerListener.OnCommandTriggered(this, afasCommand);
                    } else
                    {
                        this.ConnectionTickets.Clear();
                        foreach (Ticket ticket in connectionTicketRequest.ticketList)
                        {
                            _ticketManager.ManagerHelper().TransformTicket(ticket, _trip);
                            ticket.Purchasable = _ticketManager.ManagerHelper().IsTicketPurchasable(ticket, true);
                            ConnectionTickets.Add(ticket);
                        }
                        // Sorting by the bool in descending order puts purchasable tickets first,
                        // and the stable sort keeps the reply's order within each group. The
                        // result is a new list assigned back to ConnectionTickets.
                        ConnectionTickets = ConnectionTickets.OrderByDescending(x => x.Purchasable).ToList();

                        EvletroCommand command = new EvletroCommand(EvletroCommandAction.UPDATE);
                        this.ControllerListener.OnCommandTriggered(this, command);
                    }
                }
            }
        }
    }
}
