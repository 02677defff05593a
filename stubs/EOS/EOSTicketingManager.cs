// Stands in for the EOS ticketing SDK wrapper (sign-in, purchased tickets, stored season tickets)
// with the members the app calls. Nothing can be bought: no ticket is purchasable or purchased
// and no season ticket is stored unless a test fills the helper's lists. Sign-in is plain: any
// non-empty user name signs in.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Evletro.Common.Ticketing;
using Xamarin.Forms;

namespace EOS
{
    public class EOSTicketingManager : TicketingManager
    {
        private readonly EOSManagerHelper _helper = new EOSManagerHelper();
        private string _user;

        public EOSTicketingManager(AppConfig config)
        {
        }

        public EOSManagerHelper ManagerHelper() => _helper;

        public bool IsLoggedIn() => _user != null;

        public string GetCurrentUser() => _user;

        public void LogoutUser() => _user = null;

        public void ShowLoginScreen()
        {
            var user = new Entry { AutomationId = "EOS.Login.User", Placeholder = I18n.Get("EOS_Login_User") };
            var signIn = new Button { AutomationId = "EOS.Login.SignIn", Text = I18n.Get("EOS_Login") };
            signIn.Clicked += async (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(user.Text)) return;
                _user = user.Text.Trim();
                await NavigationManager.Instance.PopAsync();
            };
            NavigationManager.Instance.PushAsync(new ContentPage
            {
                Title = I18n.Get("EOS_Login"),
                Content = new StackLayout { Children = { user, signIn } }
            });
        }

        /// <summary>
        /// The SDK's settings screen: the account signed in.
        /// </summary>
        public void ShowEOSSettings()
        {
            var account = new Label { AutomationId = "EOS.Settings.Account", Text = IsLoggedIn() ? I18n.Get("EOS_LoggedInAs").Replace("-login-", _user) : I18n.Get("EOS_NotLoggedIn") };
            NavigationManager.Instance.PushAsync(new ContentPage { Title = I18n.Get("VGNEOSSettingsView_Label"), Content = new StackLayout { Children = { account } } });
        }

        /// <summary>
        /// The SDK's season-ticket screen: the stored season tickets; a tap makes one the main
        /// season ticket (app setting "MainSeasonTicket" = its Id).
        /// </summary>
        public void ShowEOSSeasonTicketsSettings()
        {
            var layout = new StackLayout();
            void Fill()
            {
                layout.Children.Clear();
                object main = ProfileManager.Instance.GetAppSetting("MainSeasonTicket");
                if (_helper.StoredSeasonTickets.Count == 0)
                    layout.Children.Add(new Label { Text = I18n.Get("EOS_NoSeasonTickets") });
                foreach (var ticket in _helper.StoredSeasonTickets)
                {
                    var row = new Label { Text = ticket.Name + (ticket.Id.Equals(main) ? " (" + I18n.Get("Seasonticket_selected") + ")" : "") };
                    var tap = new TapGestureRecognizer();
                    tap.Tapped += (s, e) => { ProfileManager.Instance.AddAppSetting("MainSeasonTicket", ticket.Id); Fill(); };
                    row.GestureRecognizers.Add(tap);
                    layout.Children.Add(row);
                }
            }
            Fill();
            NavigationManager.Instance.PushAsync(new ContentPage { Title = I18n.Get("VGNEOSSeasonTicketSettingsView_Label"), Content = layout });
        }

        public override void ShowProduct(Ticket ticket, object parameter) =>
            EvletroLogger.d("EOS: " + ticket?.Uid + " cannot be bought in the stand-in");

        /// <summary>
        /// The SDK's shop: the products on sale (the helper's PurchasableTicketUids), a tap shows one.
        /// </summary>
        public override Page CreateShopPage()
        {
            var layout = new StackLayout();
            if (_helper.PurchasableTicketUids.Count == 0)
                layout.Children.Add(new Label { Text = I18n.Get("EOS_Shop_NoProducts") });
            foreach (string uid in _helper.PurchasableTicketUids)
            {
                var row = new Label { Text = uid };
                var tap = new TapGestureRecognizer();
                tap.Tapped += (s, e) => ShowProduct(new Ticket { Uid = uid }, null);
                row.GestureRecognizers.Add(tap);
                layout.Children.Add(row);
            }
            return new ContentPage { Title = I18n.Get("SidebarMenu_TicketShop"), Content = layout };
        }
    }

    public class EOSManagerHelper
    {
        public event EventHandler OnSeasonTicketsLoaded;

        public List<SeasonTicket> StoredSeasonTickets { get; } = new List<SeasonTicket>();
        public List<string> ValidPurchasedTicketIds { get; } = new List<string>();
        public HashSet<string> PurchasableTicketUids { get; } = new HashSet<string>();
        public string ShownPurchasedTicketId { get; private set; }

        public List<SeasonTicket> GetStoredSeasonTickets() => new List<SeasonTicket>(StoredSeasonTickets);

        /// <summary>
        /// Loads in the background and raises OnSeasonTicketsLoaded on the UI thread when done.
        /// </summary>
        public void LoadStoredSeasonTickets()
        {
            Task.Run(() => MainThreadHelper.InvokeOnMainThread(() => OnSeasonTicketsLoaded?.Invoke(this, EventArgs.Empty)));
        }

        /// <summary>
        /// The stand-in's products need no adaptation to the trip.
        /// </summary>
        public void TransformTicket(Ticket ticket, Trip trip)
        {
        }

        public bool IsTicketPurchasable(Ticket ticket, bool fromValidationService) => ticket.Uid != null && PurchasableTicketUids.Contains(ticket.Uid);

        public bool HasValidPurchasedTickets() => ValidPurchasedTicketIds.Count > 0;

        public IList<string> GetValidPurchasedTicketIds() => new List<string>(ValidPurchasedTicketIds);

        public void ShowPurchasedTicket(string ticketId) => ShownPurchasedTicketId = ticketId;
    }
}
