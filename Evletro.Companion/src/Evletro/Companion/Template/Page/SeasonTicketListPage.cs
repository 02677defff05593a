/*
 * Creates its controller in the constructor and registers itself as that controller's listener.
 * Each navigation to the page asks the controller to load. The UPDATE command it raises makes the
 * page rebuild its rows from the controller's SeasonTickets. The main ticket is the app setting
 * stored under MAIN_SEASON_TICKET_KEY: rows compare each ticket Id with it to mark the chosen one,
 * and a tap writes the tapped Id there.
 */
using System;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.ViewModels.Ticketing;
using Evletro.Companion.Controller.Page;
using Xamarin.Forms;

namespace Evletro.Companion.Template.Page
{
    /// <summary>
    /// The season tickets: InitLayout builds the page into _rootLayout and sets
    /// _mainSectionStackLayout, which gets a row per ticket whenever the controller loaded them; a
    /// tap on one makes it the main season ticket.
    /// </summary>
    public class SeasonTicketListPage : EvletroAnchorPage, PageControllerListener
    {
        /// <summary>
        /// The type CreateInstance builds; a subclass type set here needs a public parameterless
        /// constructor.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(SeasonTicketListPage);

        public static SeasonTicketListPage CreateInstance()
        {
            return (SeasonTicketListPage)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        /// <summary>
        /// Set in CreatePageLayout before InitLayout adds to it. An override of InitLayout must
        /// also set _mainSectionStackLayout, which OnCommandTriggered clears and fills.
        /// </summary>
        protected StackLayout _rootLayout;
        protected StackLayout _mainSectionStackLayout;
        protected SeasonTicketPageController _seasonTicketPageController;

        public SeasonTicketListPage()
        {
            Title = I18n.Get("Title_SeasonTickets");
            _seasonTicketPageController = SeasonTicketPageController.CreateInstance();
            // Registered before any load, so the UPDATE raised by LoadSeasonTickets reaches this
            // page; with no listener the controller raises nothing.
            _seasonTicketPageController.ControllerListener = this;
        }

        protected override View CreatePageLayout()
        {
            _rootLayout = new StackLayout();
            InitLayout();
            return _rootLayout;
        }

        protected virtual void InitLayout()
        {
            _mainSectionStackLayout = new StackLayout();
            _rootLayout.Children.Add(GetSectionHeaderView(I18n.Get("SeasonTicketList_AvailableSection_Header")));
            _rootLayout.Children.Add(new ScrollView { Content = _mainSectionStackLayout });
        }

        protected View GetSectionHeaderView(string text)
        {
            // The style is looked up by key in the application resources; the as-cast gives null,
            // and so the default look, when that entry is not a Style.
            return new Label
            {
                Text = text,
                FontAttributes = FontAttributes.Bold,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                Margin = EvletroThickness.Thickness(16, 10)
            };
        }

        public override void OnNavigatedTo(NavigationMode mode, Type previousPageType)
        {
            base.OnNavigatedTo(mode, previousPageType);
            // Loads on every navigation here, whatever the mode, so the rows are rebuilt each time
            // the page is shown.
            _seasonTicketPageController.LoadSeasonTickets();
        }

        /// <summary>
        /// Makes the ticket the main season ticket and goes back to the page that opened the list.
        /// </summary>
        private void OnSeasonTicketSelected(SeasonTicket ticket)
        {
            // The stored object is compared later with each ticket.Id through Equals to mark the
            // main ticket.
            ProfileManager.Instance.AddAppSetting(SeasonTicketPageController.MAIN_SEASON_TICKET_KEY, ticket.Id);
            NavigationManager.Instance.PopAsync();
        }

        public virtual void OnCommandTriggered(PageController source, EvletroCommand cmd)
        {
            if (cmd.CommandAction.Equals(EvletroCommandAction.UPDATE))
            {
                // Cleared first so each UPDATE replaces the rows instead of appending to them; an
                // empty SeasonTickets leaves the section empty.
                _mainSectionStackLayout.Children.Clear();
                // Read once per rebuild; when nothing is stored, no Id equals it and no row is
                // marked.
                object main = ProfileManager.Instance.GetAppSetting(SeasonTicketPageController.MAIN_SEASON_TICKET_KEY);
                foreach (SeasonTicket ticket in _seasonTicketPageController.SeasonTickets)
                {
                    // The text is the ticket name, followed by the localized
                    // "Seasonticket_selected" text in brackets when the ticket is the main one.
                    var row = new Label
                    {
                        Text = new SeasonTicketViewModel(ticket).TicketName + (ticket.Id.Equals(main) ? " (" + I18n.Get("Seasonticket_selected") + ")" : ""),
                        Margin = EvletroThickness.Thickness(16, 4)
                    };
                    var tap = new TapGestureRecognizer();
                    // A foreach variable is fresh for each iteration in C#, so each row's handler
                    // selects its own ticket.
                    tap.Tapped += (sender, e) => OnSeasonTicketSelected(ticket);
                    row.GestureRecognizers.Add(tap);
                    _mainSectionStackLayout.Children.Add(row);
                }
            }
        }
    }
}
