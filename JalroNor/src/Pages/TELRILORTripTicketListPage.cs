/*
 * Builds the ticket list page for one trip. The page shows a summary grid with origin,
 * destination, an optional via and the departure time, followed by four collapsible sections:
 * season-ticket connection offers, main tickets, other tickets and tariff zones. InitTicketList
 * lays out the sections, then FillTickets fills them from the trip's tickets, which the page
 * controller groups into sections. The category of the "7-Tage-MobiCard" ticket is kept in fields
 * and drives the warnings, the hints and the zone display, so it must be set before any ticket
 * view is built. The season-ticket section is rebuilt later whenever the controller sends update,
 * result-code or validation-error commands.
 */
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views.Tickets;
using Com.Evletro.Companion.Template.Page;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Ticketing;
using Evletro.Companion.Efa.Views.Tickets;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using JalroNor.ViewModels;
using Xamarin.Forms;

namespace JalroNor.Pages
{
    /// <summary>
    /// Every controller-specific member is reached by casting _tripTicketPageController to
    /// TELRILORTripTicketPageController. Any other controller type makes those casts throw
    /// InvalidCastException.
    /// </summary>
    public class TELRILORTripTicketListPage : TripTicketListPage
    {
        /// <summary>
        /// Holds the category of the "7-Tage-MobiCard" ticket, set only as a side effect of
        /// GetTicketGroupInfo. It stays empty when no such ticket exists. It decides between the
        /// whole-network entry and the zone list in FillZones, and whether subtitles get the
        /// short-ticket hint.
        /// </summary>
        private string _currentTicketGroup = string.Empty;

        /// <summary>
        /// Holds the raw category of the "7-Tage-MobiCard" ticket, used as the reference price
        /// level in category warnings. It is null when there is no such ticket or when its category
        /// can't be parsed.
        /// </summary>
        private string _levelAdult;

        /// <summary>
        /// Holds the numeric form of _levelAdult from ParsePriceLevel. It is reset to -1 whenever
        /// _levelAdult is null.
        /// </summary>
        private int _levelAdultNum = -1;

        /// <summary>
        /// Holds the season-ticket and connection-ticket offers. It starts hidden and is cleared
        /// and refilled by FillAfasTickets and ShowAfasResultCode.
        /// </summary>
        private StackLayout _afasSectionStackLayout;

        private StackLayout _mainSectionStackLayout;

        private StackLayout _otherSectionStackLayout;

        private StackLayout _zonesSectionStackLayout;

        public TELRILORTripTicketListPage(Trip trip) : base(trip)
        {
        }

        /// <summary>
        /// Runs once to lay out the page. The separator and the scroll view go into the base page's
        /// root layout. The summary grid and the four header/section pairs go into one vertical
        /// stack inside the scroll view. FillTickets comes last because it adds views to the
        /// section layouts created here.
        /// </summary>
        protected override void InitTicketList()
        {
            BoxView separator = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 2.0,
                BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
            };
            _rootLayout.Children.Add(separator);
            StackLayout stackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            ScrollView scrollView = new ScrollView
            {
                Content = stackLayout
            };
            _rootLayout.Children.Add(scrollView);
            Grid grid = new Grid
            {
                Margin = EvletroThickness.Thickness(16.0, 10.0)
            };
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Star
            });
            Label originTitleLabel = new Label
            {
                Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                Text = I18n.Get("OriginLabel")
            };
            grid.Children.Add(originTitleLabel, 0, 0);
            Label originLabel = new Label
            {
                Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                Margin = EvletroThickness.Thickness(20.0, 0.0),
                Text = base.Trip.Origin.FullName
            };
            grid.Children.Add(originLabel, 1, 0);
            Label destinationTitleLabel = new Label
            {
                Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                Text = I18n.Get("DestinationLabel")
            };
            grid.Children.Add(destinationTitleLabel, 0, 1);
            Label destinationLabel = new Label
            {
                Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                Margin = EvletroThickness.Thickness(20.0, 0.0),
                Text = base.Trip.Destination.FullName
            };
            grid.Children.Add(destinationLabel, 1, 1);
            // The via row is added only when the trip has vias. It shows just the origin of the
            // partial trip at the first via index, so any further vias are not listed.
            if (base.Trip.ContainsVias)
            {
                Label viaTitleLabel = new Label
                {
                    Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                    TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                    Text = I18n.Get("ViaLabel")
                };
                grid.Children.Add(viaTitleLabel, 0, 2);
                Label viaLabel = new Label
                {
                    Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                    TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                    Margin = EvletroThickness.Thickness(20.0, 0.0),
                    Text = base.Trip.PartialTrips[base.Trip.ViaIndices[0]].Origin.FullName
                };
                grid.Children.Add(viaLabel, 1, 2);
            }
            Label timeTitleLabel = new Label
            {
                Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                Text = I18n.Get("TripTicketListPage_TimeLabel")
            };
            grid.Children.Add(timeTitleLabel, 0, 3);
            CultureInfo culture = I18n.CULTURE;
            // The stamp is in milliseconds, and multiplying by TicksPerMillisecond turns it into
            // 100-nanosecond ticks. DateTime(long) counts those ticks from DateTime.MinValue, so
            // the stamp is read as measured from that point, with an unspecified DateTimeKind.
            DateTime dateTime = new DateTime(base.Trip.RealtimeDepartureStamp * TimeSpan.TicksPerMillisecond);
            // The text is the abbreviated weekday, the short date, the localized "AtTime" word and
            // the short time, each formatted with I18n.CULTURE.
            Label timeLabel = new Label
            {
                Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                TextColor = Xamarin.Forms.Color.FromHex("#ff757575"),
                Margin = EvletroThickness.Thickness(20.0, 0.0),
                Text = dateTime.ToString("ddd", culture) + ", " + dateTime.ToString("d", culture) + " " + I18n.Get("AtTime") + " " + dateTime.ToString("t", culture)
            };
            grid.Children.Add(timeLabel, 1, 3);
            stackLayout.Children.Add(grid);
            _afasSectionStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            // TICKET_GROUP in the header text is replaced by GetTicketGroupInfo, which also sets
            // _currentTicketGroup as a side effect. The arrow starts at 180 because this section
            // starts hidden.
            View afasSectionHeaderView = GetSectionHeaderView(I18n.Get("TicketList_AfasSection_Header").Replace("TICKET_GROUP", GetTicketGroupInfo()), 180, delegate
            {
                _afasSectionStackLayout.IsVisible = !_afasSectionStackLayout.IsVisible;

                // A stored result code is shown as an alert only when the toggle has just made the
                // section visible and the controller holds a non-null code.
                if (((TELRILORTripTicketPageController)_tripTicketPageController).LastResultCode != null && _afasSectionStackLayout.IsVisible)
                {
                    // The alert is posted to the main thread, and the code is read again inside
                    // the delegate, so it uses the controller's value at the moment the delegate
                    // runs. The alert appears only if both a title and a text resource exist for
                    // that code.
                    MainThreadHelper.InvokeOnMainThread(delegate {
                        string lastResultCode = ((TELRILORTripTicketPageController)_tripTicketPageController).LastResultCode;
                        if (I18n.Has("RoccasResultTitle_" + lastResultCode) && I18n.Has("RoccasResultText_" + lastResultCode))
                        {
                            DisplayAlert(I18n.Get("RoccasResultTitle_" + lastResultCode), I18n.Get("RoccasResultText_" + lastResultCode), I18n.Get("OK"));
                        }
                    });
                }
            });
            _afasSectionStackLayout.IsVisible = false;
            stackLayout.Children.Add(afasSectionHeaderView);
            stackLayout.Children.Add(_afasSectionStackLayout);
            _mainSectionStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            // The main section is the only one left visible at start, so its arrow starts at 0.
            // GetTicketGroupInfo runs again here and sets the same group.
            View sectionHeaderView = GetSectionHeaderView(I18n.Get("TicketList_MainSection_Header").Replace("TICKET_GROUP", GetTicketGroupInfo()), 0, delegate
            {
                _mainSectionStackLayout.IsVisible = !_mainSectionStackLayout.IsVisible;
            });
            stackLayout.Children.Add(sectionHeaderView);
            stackLayout.Children.Add(_mainSectionStackLayout);
            _otherSectionStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical
            };
            sectionHeaderView = GetSectionHeaderView(I18n.Get("TicketList_OtherSection_Header"), 180, delegate
            {
                _otherSectionStackLayout.IsVisible = !_otherSectionStackLayout.IsVisible;
            });
            stackLayout.Children.Add(sectionHeaderView);
            stackLayout.Children.Add(_otherSectionStackLayout);
            // The other-tickets and zones sections start collapsed, matching the 180 arrow
            // rotation passed for their headers.
            _otherSectionStackLayout.IsVisible = false;
            _zonesSectionStackLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                Margin = EvletroThickness.Thickness(16.0, 0.0)
            };
            sectionHeaderView = GetSectionHeaderView(I18n.Get("TicketList_Zones_Header"), 180, delegate
            {
                _zonesSectionStackLayout.IsVisible = !_zonesSectionStackLayout.IsVisible;
            });
            stackLayout.Children.Add(sectionHeaderView);
            stackLayout.Children.Add(_zonesSectionStackLayout);
            _zonesSectionStackLayout.IsVisible = false;
            FillTickets();
        }

        /// <summary>
        /// Scans the trip tickets for the first one keyed "7-Tage-MobiCard", stores its category in
        /// _currentTicketGroup and returns TicketView.GetUnitsString for that category. When the
        /// trip has no tickets or none has that key, it returns an empty string and leaves
        /// _currentTicketGroup unchanged.
        /// </summary>
        private string GetTicketGroupInfo()
        {
            if (base.Trip.Tickets.Count > 0)
            {
                Ticket ticket = base.Trip.Tickets[0];
                foreach (Ticket current in base.Trip.Tickets)
                {
                    if ("7-Tage-MobiCard".Equals(current.Key))
                    {
                        _currentTicketGroup = current.Category;
                        // The unit name is taken from the trip's first ticket, not from the
                        // matched one. For every language other than "de" it is replaced by the
                        // literal "price level".
                        string unitName = ticket.UnitName;
                        if (!"de".Equals(I18n.LANGUAGE))
                        {
                            unitName = "price level";
                        }
                        return TicketView.GetUnitsString(current.Category, unitName);
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// CheckForPriceLevelDifferences must run first, because the subtitle builders called while
        /// filling the sections read the reference level it sets.
        /// </summary>
        private void FillTickets()
        {
            CheckForPriceLevelDifferences();
            // Both section keys are read with the dictionary indexer, so the controller's result
            // must contain them or a KeyNotFoundException is thrown. The lists are Ticket_List
            // filtered from the trip's tickets.
            Dictionary<string, List<Ticket>> sectionizedTickets = _tripTicketPageController.GetSectionizedTickets(AppConfig.Instance.Ticket_List, base.Trip.Tickets);
            FillMainTickets(sectionizedTickets["Ticket_NormalPrices"]);
            FillOtherTickets(sectionizedTickets["Ticket_CommunterFares"]);
            FillZones();
        }

        /// <summary>
        /// Returns the integer before the first "+", or the whole string when there is no "+". For
        /// example, "2+4" gives 2 and "3" gives 3. A category such as "K" makes int.Parse throw
        /// FormatException, and null throws on IndexOf; both callers catch these.
        /// </summary>
        private int ParsePriceLevel(string str)
        {
            var plusIndex = str.IndexOf("+");
            string isolatedNumber = str;
            if (plusIndex != -1)
            {
                // this is for a case where the price level is like 2+4
                isolatedNumber = str.Substring(0, plusIndex);
            }
            return int.Parse(isolatedNumber);
        }

        /// <summary>
        /// Returns true only when the ticket's level is above the reference level. With reference
        /// "3", category "5" gives 5 - 3 = 2 &gt; 0, so true, while "3" or "2+4" give false. A null
        /// category, a missing reference level or an unparseable category give false instead of
        /// throwing.
        /// </summary>
        private bool ShowCategoryWarning(string ticketCategory)
        {
            if (ticketCategory == null || _levelAdult == null)
            {
                return false;
            }
            try
            {
                return ParsePriceLevel(ticketCategory) - _levelAdultNum > 0;
            }
            catch
            {
                return false;
            }
        }

        private string GetCategoryWarning(string category)
        {
            // PRICE_LEVEL is filled with the reference level and PRICE_AVAILABLE_LEVEL with the
            // ticket's category. "PRICE_LEVEL" is not a substring of "PRICE_AVAILABLE_LEVEL", so
            // replacing in this order leaves the second placeholder intact.
            return I18n.Get("TicketList_AdditionalInfoForDifferenctGroups").Replace("PRICE_LEVEL", _levelAdult).Replace("PRICE_AVAILABLE_LEVEL", category);
        }

        /// <summary>
        /// Resets the reference level, then takes it from the first "7-Tage-MobiCard" ticket and
        /// stops. If parsing fails, both fields go back to their "none" values and the exception is
        /// only logged.
        /// </summary>
        private void CheckForPriceLevelDifferences()
        {
            _levelAdult = null;
            _levelAdultNum = -1;
            foreach (Ticket ticket in base.Trip.Tickets)
            {
                if ("7-Tage-MobiCard".Equals(ticket.Key))
                {
                    try
                    {
                        // _levelAdult is assigned before parsing, which is why the catch clears it
                        // again. Otherwise a non-numeric category would stay as the reference, and
                        // ShowCategoryWarning would compare against -1.
                        _levelAdult = ticket.Category;
                        _levelAdultNum = this.ParsePriceLevel(ticket.Category);
                        return;
                    }
                    catch (Exception e)
                    {
                        _levelAdult = null;
                        _levelAdultNum = -1;
                        EvletroLogger.w(e);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Shows either a single whole-network entry or the list of traversed zones, chosen by
        /// _currentTicketGroup. That field is set during InitTicketList before FillTickets runs.
        /// </summary>
        private void FillZones()
        {
            // Groups "10+T" and "10" show only the whole-network label. Every other value,
            // including the empty default, shows the zone lists below.
            if ("10+T".Equals(_currentTicketGroup) || "10".Equals(_currentTicketGroup))
            {
                BoxView separator = new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 1.0,
                    BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
                };
                _zonesSectionStackLayout.Children.Add(separator);
                Label wholeNetworkLabel = new Label
                {
                    Style = (Application.Current.Resources["LabelMediumStyle"] as Style),
                    Margin = EvletroThickness.Thickness(0.0, 6.0, 0.0, 6.0),
                    Text = "TELRILOR-Gesamtraum"
                };
                _zonesSectionStackLayout.Children.Add(wholeNetworkLabel);
                separator = new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 1.0,
                    BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
                };
                _zonesSectionStackLayout.Children.Add(separator);
            }
            else
            {
                StringBuilder stringBuilder = new StringBuilder();
                // Appends ", " after each zone and then strips the trailing pair. For ["A","B"]
                // the builder holds "A, B, "; removing the last space gives "A, B,", and removing
                // the last comma gives "A, B".
                foreach (string zone in base.Trip.TariffZones)
                {
                    stringBuilder.Append(zone);
                    stringBuilder.Append(",");
                    stringBuilder.Append(" ");
                }
                string zonesText = stringBuilder.ToString();
                // With no zones the builder stays empty, the trim is skipped and the label text is
                // an empty string.
                if (stringBuilder.Length > 1)
                {
                    int index = zonesText.LastIndexOf(' ');
                    if (index > -1)
                    {
                        zonesText = zonesText.Remove(index, 1);
                    }
                    index = zonesText.LastIndexOf(',');
                    if (index > -1)
                    {
                        zonesText = zonesText.Remove(index, 1);
                    }
                }
                BoxView boxView = new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 1.0,
                    BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
                };
                _zonesSectionStackLayout.Children.Add(boxView);
                Label label = new Label
                {
                    Style = (Application.Current.Resources["LabelMediumStyle"] as Style),
                    Margin = EvletroThickness.Thickness(0.0, 6.0, 0.0, 0.0),
                    Text = "Durchfahrene Tarifzone(n):"
                };
                _zonesSectionStackLayout.Children.Add(label);
                Label zonesLabel = new Label
                {
                    Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                    TextColor = Xamarin.Forms.Color.FromHex("#ff919191"),
                    Margin = EvletroThickness.Thickness(0.0, 6.0, 0.0, 6.0),
                    FontSize = 13.0,
                    Text = zonesText
                };
                _zonesSectionStackLayout.Children.Add(zonesLabel);
                boxView = new BoxView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = 1.0,
                    BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
                };
                _zonesSectionStackLayout.Children.Add(boxView);
                // The combined-pass block is added only when the trip lists such zones. It uses
                // the same join-and-trim steps as above.
                if (base.Trip.CombinedTariffZones.Count > 0)
                {
                    stringBuilder = new StringBuilder();
                    foreach (string zone in base.Trip.CombinedTariffZones)
                    {
                        stringBuilder.Append(zone);
                        stringBuilder.Append(",");
                        stringBuilder.Append(" ");
                    }
                    zonesText = stringBuilder.ToString();
                    if (stringBuilder.Length > 1)
                    {
                        int index = zonesText.LastIndexOf(' ');
                        if (index > -1)
                        {
                            zonesText = zonesText.Remove(index, 1);
                        }
                        index = zonesText.LastIndexOf(',');
                        if (index > -1)
                        {
                            zonesText = zonesText.Remove(index, 1);
                        }
                    }
                    boxView = new BoxView
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HeightRequest = 1.0,
                        BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
                    };
                    _zonesSectionStackLayout.Children.Add(boxView);
                    label = new Label
                    {
                        Style = (Application.Current.Resources["LabelMediumStyle"] as Style),
                        Margin = EvletroThickness.Thickness(0.0, 6.0, 0.0, 0.0),
                        Text = "Tarifzone(n) für Verbundpass:"
                    };
                    _zonesSectionStackLayout.Children.Add(label);
                    zonesLabel = new Label
                    {
                        Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                        TextColor = Xamarin.Forms.Color.FromHex("#ff919191"),
                        FontSize = 13.0,
                        Margin = EvletroThickness.Thickness(0.0, 6.0, 0.0, 6.0),
                        Text = zonesText
                    };
                    _zonesSectionStackLayout.Children.Add(zonesLabel);
                    boxView = new BoxView
                    {
                        HorizontalOptions = LayoutOptions.FillAndExpand,
                        HeightRequest = 1.0,
                        BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
                    };
                    _zonesSectionStackLayout.Children.Add(boxView);
                }
            }
        }

        /// <summary>
        /// Adds one TicketView per ticket in the other-fares group, skipping per-ride entries. The
        /// price is the plain formatted fare, and the subtitle comes from
        /// GetOtherSectionSubtitleText.
        /// </summary>
        private void FillOtherTickets(List<Ticket> tickets)
        {
            foreach (Ticket tic in tickets)
            {
                if (!ShouldSkipTicket(tic))
                {
                    TicketView ticketView = TicketView.CreateInstance();
                    TELRILORTicketViewModel viewModel = new TELRILORTicketViewModel(tic, base.Trip);
                    viewModel.SetTicketPrice(GetOtherSectionPriceText(tic));
                    viewModel.TicketSubtitle = GetOtherSectionSubtitleText(tic);
                    ticketView.BindingContext = viewModel;
                    _otherSectionStackLayout.Children.Add(ticketView);
                }
            }
        }

        /// <summary>
        /// Chooses the subtitle by ticket key, in this order: the listed keys get none,
        /// "9-Uhr-MobiCard" gets an optional level warning plus the shop hint, the TELRILOR
        /// 365-euro ticket gets a fixed audience line, keys containing "Bamberger" get their own
        /// info text, and everything else gets the shop hint alone.
        /// </summary>
        private string GetOtherSectionSubtitleText(Ticket tic)
        {
            List<string> keysWithoutSubtitle = new List<string>{
                "Solo 31",
                "Schüler Azubis Studierende Kalenderwoche",
                "Schüler Azubis Studierende Kalendermonat"
            };
            if (keysWithoutSubtitle.Contains(tic.Key))
            {
                return string.Empty;
            }
            // When the warning is present it ends with a newline, so the shop hint that follows
            // stands on its own line.
            if ("9-Uhr-MobiCard".Equals(tic.Key))
            {
                string subtitle = string.Empty;
                if (ShowCategoryWarning(tic.Category))
                {
                    subtitle = GetCategoryWarning(tic.Category) + "\n";
                }
                return subtitle + I18n.Get("TicketList_TELRILOROnlineShopOrder");
            }
            if ("365-Euro-Ticket TELRILOR".Equals(tic.Key))
            {
                return "Auszubildene, Schülerinnen und Schüler";
            }
            // Contains is used here rather than an exact match, so every key containing that word
            // takes this branch.
            if (tic.Key.Contains("Bamberger"))
            {
                return I18n.Get("TicketList_BambergerTicket_MoreInfo");
            }
            return I18n.Get("TicketList_TELRILOROnlineShopOrder");
        }

        private string GetOtherSectionPriceText(Ticket tic)
        {
            return tic.FormattedFare;
        }

        /// <summary>
        /// Rebuilds the season-ticket section. It clears the section, adds a selection view bound
        /// to the controller's main season ticket, then appends the connection tickets.
        /// </summary>
        private void FillAfasTickets()
        {
            _afasSectionStackLayout.Children.Clear();
            SeasonTicketSelectionView seasonTicketSelectionView = SeasonTicketSelectionView.CreateInstance();
            SeasonTicketSelectionViewModel viewModel;
            // When the controller has no main season ticket view model, the selection view model
            // is built with null instead of a season ticket.
            if (((TELRILORTripTicketPageController)_tripTicketPageController).MainSeasonTicketVM != null)
            {
                viewModel = new SeasonTicketSelectionViewModel(((TELRILORTripTicketPageController)_tripTicketPageController).MainSeasonTicketVM.SeasonTicket);
            }
            else
            {
                viewModel = new SeasonTicketSelectionViewModel(null);
            }
            seasonTicketSelectionView.BindingContext = viewModel;
            _afasSectionStackLayout.Children.Add(seasonTicketSelectionView);
            AddConnectionTickets();
        }

        /// <summary>
        /// Adds a TicketView for each connection ticket the controller holds, and does nothing
        /// while that list is null.
        /// </summary>
        private void AddConnectionTickets()
        {
            if (((TELRILORTripTicketPageController)_tripTicketPageController).ConnectionTickets != null)
            {
                foreach (Ticket current in ((TELRILORTripTicketPageController)_tripTicketPageController).ConnectionTickets)
                {
                    TicketView ticketView = TicketView.CreateInstance();
                    TELRILORTicketViewModel viewModel = new TELRILORTicketViewModel(current, base.Trip);
                    // Prices come from GetMainSectionPriceText, so the AFAS uids show an empty
                    // price here as well.
                    viewModel.SetTicketPrice(GetMainSectionPriceText(current));
                    viewModel.TicketSubtitle = GetConnectionTicketSubtitleText(current);
                    ticketView.BindingContext = viewModel;
                    _afasSectionStackLayout.Children.Add(ticketView);
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as FillOtherTickets for the normal-price group, but uses the
        /// main-section price and subtitle texts.
        /// </summary>
        private void FillMainTickets(List<Ticket> tickets)
        {
            foreach (Ticket tic in tickets)
            {
                if (!ShouldSkipTicket(tic))
                {
                    TicketView ticketView = TicketView.CreateInstance();
                    TELRILORTicketViewModel viewModel = new TELRILORTicketViewModel(tic, base.Trip);
                    viewModel.SetTicketPrice(GetMainSectionPriceText(tic));
                    viewModel.TicketSubtitle = GetMainSectionSubtitleText(tic);
                    ticketView.BindingContext = viewModel;
                    _mainSectionStackLayout.Children.Add(ticketView);
                }
            }
        }

        /// <summary>
        /// Builds a tappable header: a grey grid with a 1-unit separator row above and below, the
        /// title in the star column and an arrow in the auto column. Callers pass rotation 180 for
        /// sections that start hidden and 0 for the one that starts shown, because each tap flips
        /// the arrow.
        /// </summary>
        private View GetSectionHeaderView(string text, int arrowIconRotation, EventHandler onTap)
        {
            Grid grid = new Grid
            {
                Margin = EvletroThickness.Thickness(16.0, 0.0),
                BackgroundColor = Xamarin.Forms.Color.FromHex("#ffe0e0e0"),
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        Width = GridLength.Star
                    },
                    new ColumnDefinition
                    {
                        Width = GridLength.Auto
                    }
                },
                RowDefinitions =
                {
                    new RowDefinition
                    {
                        // The first and third rows are fixed at 1 unit high to hold the separator
                        // lines. The middle row sizes to the title.
                        Height = 1.0
                    },
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    },
                    new RowDefinition
                    {
                        Height = 1.0
                    }
                }
            };
            BoxView separator = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1.0,
                BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
            };
            // The separators are placed through attached properties so they span both columns. The
            // children added with the column/row overload occupy a single cell.
            separator.SetValue(Grid.ColumnSpanProperty, 2);
            separator.SetValue(Grid.ColumnProperty, 0);
            separator.SetValue(Grid.RowProperty, 0);
            grid.Children.Add(separator);
            Label titleLabel = new Label
            {
                Style = (Application.Current.Resources["LabelSmallStyle"] as Style),
                Text = text,
                Margin = EvletroThickness.Thickness(8.0, 10.0),
                TextColor = Xamarin.Forms.Color.FromHex("#ff124967")
            };
            grid.Children.Add(titleLabel, 0, 1);
            Image arrow = new Image
            {
                Source = ImageHelper.GetImageSource("arrow_up", true),
                HeightRequest = 17.0,
                WidthRequest = 17.0,
                Margin = EvletroThickness.Thickness(0.0, 0.0, 8.0, 0.0),
                Rotation = arrowIconRotation
            };
            grid.Children.Add(arrow, 1, 1);
            separator = new BoxView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = 1.0,
                BackgroundColor = Xamarin.Forms.Color.FromHex("#ffb9b9b9")
            };
            separator.SetValue(Grid.ColumnSpanProperty, 2);
            separator.SetValue(Grid.ColumnProperty, 0);
            separator.SetValue(Grid.RowProperty, 2);
            grid.Children.Add(separator);
            TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
            // Each tap first runs the caller's toggle, then animates the arrow over 250 ms.
            tapGestureRecognizer.Tapped += async ( sender, e ) =>
            {
                // The page is passed as the sender instead of the tapped grid. The delegates in
                // InitTicketList ignore both arguments.
                onTap(this, e);
                double targetRotation = 0.0;
                // Only a rotation of exactly 0 turns to 180. Any other angle, including one caught
                // mid-animation, turns back to 0.
                if (arrow.Rotation == 0.0)
                {
                    targetRotation = 180.0;
                }
                await arrow.RotateTo(targetRotation, 250u);
            };
            grid.GestureRecognizers.Add(tapGestureRecognizer);
            return grid;
        }

        /// <summary>
        /// Per-ride entries are never listed as tickets. They only supply the per-ride price for
        /// their bundle ticket in GetMainSectionPriceText.
        /// </summary>
        private bool ShouldSkipTicket(Ticket tic)
        {
            return "4er-Ticket (pro Fahrt)_Child".Equals(tic.Key) || "4er-Ticket (pro Fahrt)".Equals(tic.Key) || "10er-Streifenkarte (pro Fahrt)_Child".Equals(tic.Key) || "10er-Streifenkarte (pro Fahrt)".Equals(tic.Key);
        }

        /// <summary>
        /// For bundle tickets the displayed price is a per-ride fare looked up in the full trip
        /// ticket list, not in the sectionized list. The 4-ride ticket shows "1 Fahrt = " plus the
        /// per-ride fare. The strip card shows its category, then " Streifen = ", then the per-ride
        /// fare.
        /// </summary>
        private string GetMainSectionPriceText(Ticket tic)
        {
            if ("4er-Ticket (Ticketpreis)".Equals(tic.Key))
            {
                // If no matching per-ride ticket exists, the loop ends without returning and the
                // bundle's own formatted fare is used at the bottom.
                foreach (Ticket perRideTicket in base.Trip.Tickets)
                {
                    if ("4er-Ticket (pro Fahrt)".Equals(perRideTicket.Key))
                    {
                        return "1 Fahrt = " + perRideTicket.FormattedFare;
                    }
                }
            }
            else if ("4er-Ticket (Ticketpreis)_Child".Equals(tic.Key))
            {
                foreach (Ticket perRideTicket in base.Trip.Tickets)
                {
                    if ("4er-Ticket (pro Fahrt)_Child".Equals(perRideTicket.Key))
                    {
                        return "1 Fahrt = " + perRideTicket.FormattedFare;
                    }
                }
            }
            else if ("10er-Streifenkarte (Ticketpreis)".Equals(tic.Key))
            {
                foreach (Ticket perRideTicket in base.Trip.Tickets)
                {
                    if ("10er-Streifenkarte (pro Fahrt)".Equals(perRideTicket.Key))
                    {
                        return tic.Category + " Streifen = " + perRideTicket.FormattedFare;
                    }
                }
            }
            else if ("10er-Streifenkarte (Ticketpreis)_Child".Equals(tic.Key))
            {
                foreach (Ticket perRideTicket in base.Trip.Tickets)
                {
                    if ("10er-Streifenkarte (pro Fahrt)_Child".Equals(perRideTicket.Key))
                    {
                        return tic.Category + " Streifen = " + perRideTicket.FormattedFare;
                    }
                }
            }
            else if (tic.Uid.Equals("AFAS-Mobil") || tic.Uid.Equals("AFAS-Kind-Mobil"))
            {
                // The AFAS uids get an empty price. This branch is reached only when the key
                // matched none of the bundle keys.
                return "";
            }
            return tic.FormattedFare;
        }

        /// <summary>
        /// Chooses the subtitle by ticket key. Single tickets get an optional level warning and the
        /// short-ticket hint. Bundles get their full price and the shop hint. Day tickets get only
        /// the warning. All other keys get an empty subtitle.
        /// </summary>
        private string GetMainSectionSubtitleText(Ticket tic)
        {
            if ("Einzelfahrschein (HandyTicket) Erwachsener".Equals(tic.Key))
            {
                string subtitle = string.Empty;
                if (ShowCategoryWarning(tic.Category))
                {
                    subtitle = GetCategoryWarning(tic.Category) + "\n";
                }
                // The short-ticket hint appears only for category "K" while the trip's ticket
                // group is "A" or "B".
                if (_currentTicketGroup.Length > 0 && "K".Equals(tic.Category) && ("A".Equals(_currentTicketGroup) || "B".Equals(_currentTicketGroup)))
                {
                    subtitle = subtitle + I18n.Get("TicketList_ShortTicket_AdditionalInfo") + "\n";
                }
                return subtitle;
            }
            if ("Einzelfahrschein (HandyTicket) Kinder".Equals(tic.Key))
            {
                string subtitle = string.Empty;
                if (ShowCategoryWarning(tic.Category))
                {
                    subtitle = GetCategoryWarning(tic.Category) + "\n";
                }
                if (_currentTicketGroup.Length > 0 && "K".Equals(tic.Category) && ("A".Equals(_currentTicketGroup) || "B".Equals(_currentTicketGroup)))
                {
                    subtitle = subtitle + I18n.Get("TicketList_ShortTicket_AdditionalInfo") + "\n";
                }
                return subtitle;
            }
            if ("4er-Ticket (Ticketpreis)".Equals(tic.Key))
            {
                string subtitle = string.Empty;
                if (_currentTicketGroup.Length > 0 && "K".Equals(tic.Category) && ("A".Equals(_currentTicketGroup) || "B".Equals(_currentTicketGroup)))
                {
                    subtitle = subtitle + I18n.Get("TicketList_ShortTicket_AdditionalInfo") + "\n";
                }
                // The price line already shows the per-ride fare, so the bundle's full price is
                // given here, with the shop hint on the next line.
                string moreInfo = I18n.Get("TicketList_4erTicket_MoreInfo") + " " + tic.FormattedFare;
                string shopOrderHint = I18n.Get("TicketList_TELRILOROnlineShopOrder");
                return subtitle + moreInfo + "\n" + shopOrderHint;
            }
            if ("4er-Ticket (Ticketpreis)_Child".Equals(tic.Key))
            {
                string subtitle = string.Empty;
                if (_currentTicketGroup.Length > 0 && "K".Equals(tic.Category) && ("A".Equals(_currentTicketGroup) || "B".Equals(_currentTicketGroup)))
                {
                    subtitle = subtitle + I18n.Get("TicketList_ShortTicket_AdditionalInfo") + "\n";
                }
                string moreInfo = I18n.Get("TicketList_4erTicket_MoreInfo") + " " + tic.FormattedFare;
                string shopOrderHint = I18n.Get("TicketList_TELRILOROnlineShopOrder");
                return subtitle + moreInfo + "\n" + shopOrderHint;
            }
            if ("10er-Streifenkarte (Ticketpreis)".Equals(tic.Key))
            {
                string moreInfo = I18n.Get("TicketList_10erTicket_MoreInfo") + " " + tic.FormattedFare;
                string shopOrderHint = I18n.Get("TicketList_TELRILOROnlineShopOrder");
                return moreInfo + "\n" + shopOrderHint;
            }
            if ("10er-Streifenkarte (Ticketpreis)_Child".Equals(tic.Key))
            {
                string moreInfo = I18n.Get("TicketList_10erTicket_MoreInfo") + " " + tic.FormattedFare;
                string shopOrderHint = I18n.Get("TicketList_TELRILOROnlineShopOrder");
                return moreInfo + "\n" + shopOrderHint;
            }
            // This warning has no trailing newline, because nothing follows it in the subtitle.
            if ("TagesTicket Solo".Equals(tic.Key) || "TagesTicket Plus".Equals(tic.Key))
            {
                string subtitle = string.Empty;
                if (ShowCategoryWarning(tic.Category))
                {
                    subtitle = GetCategoryWarning(tic.Category);
                }
                return subtitle;
            }
            return string.Empty;
        }

        /// <summary>
        /// Tickets whose uid starts with one of these prefixes get a price-level line naming the
        /// season ticket selected in the controller's MainSeasonTicketVM. The AFAS uids get a fixed
        /// direct-purchase hint. All other tickets get nothing.
        /// </summary>
        private string GetConnectionTicketSubtitleText(Ticket tic)
        {
            if (tic.Uid.StartsWith("1008") || tic.Uid.StartsWith("2008") || tic.Uid.StartsWith("1053") || tic.Uid.StartsWith("2055"))
            {
                return I18n.Get("Pricelevel") + " " + tic.Category + " (" + I18n.Get("Seasonticket") + " " + ((TELRILORTripTicketPageController)_tripTicketPageController).MainSeasonTicketVM.TicketName + " " + I18n.Get("Seasonticket_selected") + ")";
            }
            if (tic.Uid.Equals("AFAS-Mobil") || tic.Uid.Equals("AFAS-Kind-Mobil"))
            {
                return "Ohne Anschlussfahrten-Auskunft direkt kaufen";
            }
            return string.Empty;
        }

        /// <summary>
        /// Handles the controller's commands. Each handled branch posts its view work to the main
        /// thread, and actions other than these four do nothing here.
        /// </summary>
        public override void OnCommandTriggered(PageController source, EvletroCommand cmd)
        {
            // UPDATE rebuilds the season-ticket section with the selection view and the connection
            // tickets, but no result message.
            if (cmd.CommandAction.Equals(EvletroCommandAction.UPDATE))
            {
                MainThreadHelper.InvokeOnMainThread(delegate {
                    FillAfasTickets();
                });
                return;
            }

            if (cmd.CommandAction.Equals(EvletroCommandAction.SHOW_ALERTDIALOG))
            {
                // DIALOGPARAMETERS carries the result code, and its ToString becomes the
                // resource-key suffix. The alert is shown only when both a title and a text
                // resource exist for that code.
                string resultCode = cmd.GetParameter(EvletroCommandParameter.DIALOGPARAMETERS).ToString();
                MainThreadHelper.InvokeOnMainThread(delegate {
                    if (I18n.Has("RoccasResultTitle_" + resultCode) && I18n.Has("RoccasResultText_" + resultCode))
                    {
                        DisplayAlert(I18n.Get("RoccasResultTitle_" + resultCode), I18n.Get("RoccasResultText_" + resultCode), I18n.Get("OK"));
                    }
                }
                );
                return;
            }
            // Result codes and validation errors both rebuild the section through
            // ShowAfasResultCode. The flag picks the error wording and decides whether the message
            // row is tappable.
            if (cmd.CommandAction.Equals(EvletroCommandAction.UPDATE_AFAS_RESULTCODE))
            {
                string resultCode = cmd.GetParameter(EvletroCommandParameter.DIALOGPARAMETERS).ToString();
                MainThreadHelper.InvokeOnMainThread(delegate {
                    ShowAfasResultCode(resultCode, false);
                });
                return;
            }
            if (cmd.CommandAction.Equals(EvletroCommandAction.SHOW_VALIDATION_ERROR))
            {
                string errorCode = cmd.GetParameter(EvletroCommandParameter.DIALOGPARAMETERS).ToString();
                MainThreadHelper.InvokeOnMainThread(delegate {
                    ShowAfasResultCode(errorCode, true);
                });
            }
        }

        /// <summary>
        /// Rebuilds the season-ticket section like FillAfasTickets, but inserts a message row
        /// between the selection view and the connection tickets.
        /// </summary>
        private void ShowAfasResultCode(string resultCode, bool isErrorCode)
        {
            // The section is cleared first so that repeated commands replace the earlier views
            // instead of stacking them.
            _afasSectionStackLayout.Children.Clear();
            SeasonTicketSelectionView seasonTicketSelectionView = SeasonTicketSelectionView.CreateInstance();
            SeasonTicketSelectionViewModel viewModel;
            if (((TELRILORTripTicketPageController)_tripTicketPageController).MainSeasonTicketVM != null)
            {
                viewModel = new SeasonTicketSelectionViewModel(((TELRILORTripTicketPageController)_tripTicketPageController).MainSeasonTicketVM.SeasonTicket);
                seasonTicketSelectionView.BindingContext = viewModel;
                _afasSectionStackLayout.Children.Add(seasonTicketSelectionView);
            }
            else
            {
                viewModel = new SeasonTicketSelectionViewModel(null);
                seasonTicketSelectionView.BindingContext = viewModel;
                _afasSectionStackLayout.Children.Add(seasonTicketSelectionView);
            }
            Grid grid = new Grid
            {
                Margin = EvletroThickness.Thickness(16.0, 4.0),
                RowDefinitions =
                {
                    new RowDefinition
                    {
                        Height = GridLength.Auto
                    }
                },
                ColumnDefinitions =
                {
                    new ColumnDefinition
                    {
                        Width = GridLength.Star
                    },
                    new ColumnDefinition
                    {
                        Width = GridLength.Auto
                    }
                }
            };
            // For an error, the text is the generic error text, a newline and the raw code. For a
            // result, it is the title resource for the code. A "RoccasErrorText_" resource for the
            // code replaces either one when that resource exists.
            Label label = new Label
            {
                Padding = new Thickness( 0.0, 0.0, 4.0, 4.0 ),
                Text = ((isErrorCode) ? I18n.Get("RoccasErrorText") + "\n" + resultCode : I18n.Get("RoccasResultTitle_" + resultCode))
            };
            if (I18n.Has("RoccasErrorText_" + resultCode))
            {
                label.Text = I18n.Get("RoccasErrorText_" + resultCode);
            }
            grid.Children.Add(label, 0, 0);
            // Only result codes get a tap handler. The tap shows the full title and text alert,
            // again only when both resources exist.
            if (!isErrorCode)
            {
                TapGestureRecognizer tapGestureRecognizer = new TapGestureRecognizer();
                tapGestureRecognizer.Tapped += delegate (object s, EventArgs e) {
                    if (I18n.Has("RoccasResultTitle_" + resultCode) && I18n.Has("RoccasResultText_" + resultCode))
                    {
                        DisplayAlert(I18n.Get("RoccasResultTitle_" + resultCode), I18n.Get("RoccasResultText_" + resultCode), I18n.Get("OK"));
                    }
                }
                ;
                grid.GestureRecognizers.Add(tapGestureRecognizer);
            }
            _afasSectionStackLayout.Children.Add(grid);
            // The connection tickets are appended after the message row, so they appear below it.
            AddConnectionTickets();
        }

        /// <summary>
        /// Calls the controller's RemoveEventListener after the base navigation handling when the
        /// page is left.
        /// </summary>
        public override void OnNavigatedFrom(NavigationMode mode)
        {
            base.OnNavigatedFrom(mode);
            ((TELRILORTripTicketPageController)_tripTicketPageController).RemoveEventListener();
        }

        /// <summary>
        /// Asks the controller to load the stored season tickets after the base handling, each time
        /// the page is navigated to.
        /// </summary>
        public override void OnNavigatedTo(NavigationMode mode, Type previousPageType)
        {
            base.OnNavigatedTo(mode, previousPageType);
            ((TELRILORTripTicketPageController)_tripTicketPageController).LoadStoredSeasonTickets();
        }
    }
}
