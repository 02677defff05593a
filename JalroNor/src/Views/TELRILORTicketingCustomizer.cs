/*
 * Builds the ticket summaries shown for a trip: a compact centred stack for the trip overview and
 * a wider grid for the trip detail view, plus the unit text both use. Each builder picks one
 * ticket. That is either the ticket whose name equals the configured single-ticket identifier or
 * the one GetMostImportantTicket returns. When no ticket applies, it falls back to localized
 * messages chosen by the trip's fare error code and its notes. The detail grid also holds a
 * my-ticket tile that opens the purchased ticket through the EOS ticketing manager, a surcharge
 * line, and attribute text and link. Taps on either summary run the command passed in by the
 * caller.
 */
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Views;
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views.Tickets;
using Com.Evletro.Companion.Views;
using EOS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace JalroNor.Views
{
	public class TELRILORTicketingCustomizer : TicketingCustomizer
	{
		/// <summary>
		/// Fills the localized units template by replacing "-value-" with the ticket's units and
		/// "-unitName-" with its unit name; e.g. a template "-value- -unitName-" with Units "2" and
		/// UnitName "zones" gives "2 zones".
		/// </summary>
		protected override string GetTicketToDisplayTextForDetails(Ticket ticketToDisplay)
		{
			if (ticketToDisplay == null)
			{
				return "";
			}
			var text = I18n.Get("Ticket_UnitsTemplate");
			// A lookup result equal to the key itself is treated as no template, so the text is
			// empty, as it is when the ticket has no units.
			if (text.Equals("Ticket_UnitsTemplate") || ticketToDisplay.Units == null)
			{
				text = "";
			}
			else
			{
				text = text.Replace("-value-", ticketToDisplay.Units).Replace("-unitName-", ticketToDisplay.UnitName);
			}
			return text;
		}

		/// <summary>
		/// Produces the same text as GetTicketToDisplayTextForDetails through the same steps; the
		/// trip overview calls this one and the detail view the other.
		/// </summary>
		protected override string GetTicketToDisplayTextForOverview(Ticket ticketToDisplay)
		{
			if (ticketToDisplay == null)
			{
				return "";
			}
			var text = I18n.Get("Ticket_UnitsTemplate");
			if (text.Equals("Ticket_UnitsTemplate") || ticketToDisplay.Units == null)
			{
				text = "";
			}
			else
			{
				text = text.Replace("-value-", ticketToDisplay.Units).Replace("-unitName-", ticketToDisplay.UnitName);
			}
			return text;
		}

		/// <summary>
		/// Collects the formatted fare of each trip ticket keyed "AST-Zuschlag" into a comma list
		/// prefixed with that key; e.g. two such tickets with fares "1,50" and "2,00" give
		/// "AST-Zuschlag: 1,50, 2,00". With a null argument and no such ticket it returns "".
		/// </summary>
		private string GetAstTicketInformation(Ticket extraTicketinfo, Trip trip)
		{
			var ticketDesc = "";
			foreach (var ticket in trip.Tickets)
			{
				if (ticket.Key.Equals("AST-Zuschlag"))
				{
					extraTicketinfo = ticket;
					// Every fare is followed by the separator; the last one is cut below.
					ticketDesc += extraTicketinfo.FormattedFare + ", ";
				}
			}
			if (extraTicketinfo == null)
			{
				return "";
			}
			// Remove drops the trailing ", " left by the loop.
			return extraTicketinfo.Key + ": " + ticketDesc.Remove(ticketDesc.Length - 2);
		}

		public override Layout<View> GetTicketInfoForTripOverview(Trip trip, ICommand ticketButtonClickedCommand)
		{
			// Returns null when the trip view's ticket display is switched off, so the caller gets
			// no view at all.
			if (!AppConfig.Instance.TripView_ShowTicketView)
			{
				return null;
			}
			var layout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center
			};
			var fareAmountLabel = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				Style = Application.Current.Resources["LabelMediumStyle"] as Style
			};
			var fareTypeLabel = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalTextAlignment = TextAlignment.Center,
				Style = Application.Current.Resources["LabelMediumStyle"] as Style
			};
			fareAmountLabel.SetAutomationProperties(nameId: "TicketInfo.Label.TicketInfo");
			// With no tickets the stack holds only the message label and gets no tap handler.
			if (trip.Tickets.Count > 0)
			{
				Ticket myTicket = null;
				// A configured identifier takes precedence over GetMostImportantTicket; if no
				// ticket name matches it, myTicket stays null and the label ends up empty.
				if (AppConfig.Instance.Ticket_SingleTicketIdentifier != null)
				{
					foreach (var ticket in trip.Tickets)
					{
						if (ticket.Name.Equals(AppConfig.Instance.Ticket_SingleTicketIdentifier))
						{
							myTicket = ticket;
							break;
						}
					}
				}
				else
				{
					myTicket = GetMostImportantTicket(trip);
				}
				// A negative fare is handled like a missing ticket and leaves the label empty.
				if (myTicket != null && myTicket.Fare >= 0)
				{
					// Three display modes: a caption plus unit text, the bare formatted fare, or
					// the fare padded with two spaces.
					if (AppConfig.Instance.TripView_ShowTicketsUnitName)
					{
						var fareTextLabel = new Label
						{
							VerticalOptions = LayoutOptions.Center,
							HorizontalTextAlignment = TextAlignment.Center,
							Style = Application.Current.Resources["LabelMediumStyle"] as Style,
							Text = I18n.Get("TripView_TicketLabel")
						};
						fareTextLabel.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
						// The caption and the cart image are added before the amount label, so in
						// the vertical stack they appear above it.
						layout.Children.Add(fareTextLabel);
						fareAmountLabel.Text = GetTicketToDisplayTextForOverview(myTicket);
					}
					else if (AppConfig.Instance.TripView_ShowTicketButton)
					{
						fareAmountLabel.Text = myTicket.FormattedFare;
					}
					else
					{
						// add whitespace to buy-btn-size
						fareAmountLabel.Text = myTicket.FormattedFare + "  ";
					}
					if (AppConfig.Instance.TripView_ShowShoppingCartIcon)
					{
						var shoppingCartImage = new Image
						{
							Source = ImageHelper.GetImageSource("shopping_cart", true),
							VerticalOptions = LayoutOptions.Center,
							HeightRequest = 20,
							WidthRequest = 20,
							Margin = EvletroThickness.Thickness(6, 0, 0, 0)
						};
						shoppingCartImage.SetAutomationProperties(nameId: "TicketInfo.Image.ShoppingCart");
						shoppingCartImage.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
						layout.Children.Add(shoppingCartImage);
					}
				}
				else
				{
					fareAmountLabel.Text = "";
				}
				// The whole stack, not just the label, forwards taps to the caller's command.
				var tapGestureRecognizer = new TapGestureRecognizer
				{
					Command = ticketButtonClickedCommand
				};
				layout.GestureRecognizers.Add(tapGestureRecognizer);
			}
			else if (trip.GenericAttributes.ContainsKey("FARES_ERROR_CODE")
					 && trip.GenericAttributes["FARES_ERROR_CODE"].Equals("FPBPR_NA"))
			{
				// The "FPBPR_NA" fare error code selects a dedicated message; any other trip
				// without tickets gets the generic one.
				fareAmountLabel.Text = I18n.Get("Ticketing_NoTELRILORTicketForTrip");
			}
			else
			{
				fareAmountLabel.Text = I18n.Get("Ticketing_NoPurchasableTicketForTrip");
			}
			layout.Children.Add(fareAmountLabel);
			if (!string.IsNullOrWhiteSpace(fareTypeLabel.Text))
			{
				layout.Children.Add(fareTypeLabel);
			}
			return layout;
		}

		public override Layout<View> GetTicketInfoForTripDetailOverview(Trip trip, ICommand ticketButtonClickedCommand)
		{
			var layout = new Grid
			{
				BackgroundColor = Color.LightGray,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness(0, 6, 0, 8)
			};
			// Five columns: the my-ticket tile, a half-unit divider line, the cart icon, the
			// ticket text grid taking the remaining width, and a 32-unit column for the arrow.
			layout.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});
			layout.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(.5, GridUnitType.Absolute)});
			layout.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Auto)});
			layout.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1, GridUnitType.Star)});
			layout.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(32, GridUnitType.Absolute)});
			var boxView = new BoxView
			{
				BackgroundColor = Color.Black
			};
			// The my-ticket tile carries its own tap handler, which calls ShowMyTicket.
			layout.Children.Add(GetMyTicketGrid(), 0, 0);
			layout.Children.Add(boxView, 1, 0);
			var ticketGrid = new Grid
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = EvletroThickness.Thickness(12, 6, 12, 6),
				RowSpacing = 3
			};
			// Rows of the text grid: amount in row 0, tap hint or surcharge in row 1, tap hint in
			// row 2 when a surcharge is shown, and attribute text and link in row 3.
			ticketGrid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
			ticketGrid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Star)});
			ticketGrid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
			ticketGrid.RowDefinitions.Add(new RowDefinition {Height = new GridLength(1, GridUnitType.Auto)});
			layout.Children.Add(ticketGrid, 3, 0);
			// The cart icon shows only when IsTELRILORTarif holds; later branches hide it again
			// when nothing can be bought.
			var shoppingCartImage = new Image
			{
				Source = ImageHelper.GetImageSource("shopping_cart", true),
				HeightRequest = 20,
				WidthRequest = 20,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				Margin = EvletroThickness.Thickness(12, 0, 0, 0),
				IsVisible = IsTELRILORTarif(trip)
			};
			shoppingCartImage.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
			layout.Children.Add(shoppingCartImage, 2, 0);
			var fareAmountLabel = new Label
			{
				IsVisible = false,
				Style = Application.Current.Resources["LabelMediumStyle"] as Style
			};
			var fareAstTextLabel = new Label
			{
				IsVisible = false,
				Style = Application.Current.Resources["LabelMediumStyle"] as Style
			};
			// The amount label sits in row 0 by default and stays hidden until a branch below
			// gives it text.
			ticketGrid.Children.Add(fareAmountLabel);
			var tapForMoreInfoLabel = new Label
			{
				Style = Application.Current.Resources["LabelSmallStyle"] as Style,
				Text = I18n.Get("ClickForMoreTicketInfo")
			};
			var directionImage = new Image
			{
				Source = ImageHelper.GetImageSource("arrow_right"),
				Aspect = Aspect.AspectFit,
				HeightRequest = 16,
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				Margin = EvletroThickness.Thickness(0, 0, 12, 0)
			};
			directionImage.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
			Ticket ticket = null;
			Ticket astTicket = null;
			// Without tickets no hint label or arrow is added, and only the generic message shows.
			if (trip.Tickets.Count > 0)
			{
				tapForMoreInfoLabel.SetValue(Grid.RowProperty, 1);
				ticketGrid.Children.Add(tapForMoreInfoLabel);
				layout.Children.Add(directionImage, 4, 0);
				if (AppConfig.Instance.Ticket_SingleTicketIdentifier != null)
				{
					foreach (var tkt in trip.Tickets)
					{
						if (tkt.Name.Equals(AppConfig.Instance.Ticket_SingleTicketIdentifier))
						{
							ticket = tkt;
							break;
						}
					}
				}
				else
				{
					ticket = GetMostImportantTicket(trip);
				}

				// A selected ticket shows its unit text, which may be empty as
				// GetTicketToDisplayTextForDetails allows.
				if (ticket != null)
				{
					fareAmountLabel.IsVisible = true;
					fareAmountLabel.Text = GetTicketToDisplayTextForDetails(ticket);
				}
				else if(!IsTELRILORTarif(trip))
				{
					// Reached when no ticket was selected and the trip is not a TELRILOR tariff.
					// The first note whose type contains a configured fare exception type replaces
					// the hint with the note header in the medium style. The method then returns
					// at once, so the tap command and accessibility name below are not attached.
					var noteList = trip.AllNotes;
					if (AppConfig.Instance.Ticket_FareExceptionTypes != null && noteList.Count > 0)
					{
						foreach (var type in AppConfig.Instance.Ticket_FareExceptionTypes)
						{
							foreach (var note in noteList)
							{
								if (note.Type != null && note.Type.Contains(type))
								{
									tapForMoreInfoLabel.Style = Application.Current.Resources["LabelMediumStyle"] as Style;
									tapForMoreInfoLabel.SetValue(Grid.RowProperty, 1);
									ticketGrid.Children.Add(tapForMoreInfoLabel);
									var formattedString = Html.GenerateFormattedString(note.Header);
									tapForMoreInfoLabel.FormattedText = formattedString;
									return layout;
								}
							}
						}
					}
					// Without a matching note the dedicated no-ticket message shows.
					fareAmountLabel.IsVisible = true;
					fareAmountLabel.Text = I18n.Get("Ticketing_NoTELRILORTicketForTrip");
				}
				else
				{
					// Tickets exist and the trip counts as a TELRILOR tariff, yet none was
					// selected: the generic message shows and the cart icon is hidden.
					fareAmountLabel.IsVisible = true;
					fareAmountLabel.Text = I18n.Get("Ticketing_NoPurchasableTicketForTrip");
					shoppingCartImage.IsVisible = false;
				}
				// astTicket is still null here, so the surcharge text depends on trip.Tickets
				// alone.
				fareAstTextLabel.Text = GetAstTicketInformation(astTicket, trip);
				// With surcharge text the hint moves down to row 2; without it the hint stays in
				// row 1 and the ticket's attribute view fills row 3.
				if (!string.IsNullOrWhiteSpace(fareAstTextLabel.Text))
				{
					fareAstTextLabel.SetValue(Grid.RowProperty, 1);
					ticketGrid.Children.Add(fareAstTextLabel);
					tapForMoreInfoLabel.SetValue(Grid.RowProperty, 2);
					ticketGrid.Children.Add(tapForMoreInfoLabel);
					fareAstTextLabel.IsVisible = true;
				}
				else
				{
					fareAstTextLabel.IsVisible = false;
					tapForMoreInfoLabel.SetValue(Grid.RowProperty, 1);
					ticketGrid.Children.Add(tapForMoreInfoLabel);

					// The arguments are left, right, top and bottom, placing the view in column 0,
					// row 3.
					ticketGrid.Children.Add(
									GetAttributeTextAndUrlView(ticket),
									0,1,3,4);
				}
			}
			else
			{
				fareAmountLabel.IsVisible = true;
				fareAmountLabel.Text = I18n.Get("Ticketing_NoPurchasableTicketForTrip");
				shoppingCartImage.IsVisible = false;
			}

			var tapGestureRecognizer = new TapGestureRecognizer
			{
				Command = ticketButtonClickedCommand
			};
			layout.GestureRecognizers.Add(tapGestureRecognizer);

			// The grid is exposed as one accessible element whose name joins the amount text and
			// the hint text with ". ".
			layout.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
			layout.SetAutomationProperties(nameText: fareAmountLabel.Text + ". " + tapForMoreInfoLabel.Text);

			return layout;
		}

		/// <summary>
		/// Returns false when the fare error code is "FPBPR_NA" or a note's type contains one of
		/// the configured fare exception types, otherwise true; with no configured types or no
		/// notes only the error code decides.
		/// </summary>
		private bool IsTELRILORTarif(Trip trip)
		{
			if (trip.GenericAttributes.ContainsKey("FARES_ERROR_CODE")
				&& trip.GenericAttributes["FARES_ERROR_CODE"].Equals("FPBPR_NA"))
			{
				return false;
			}

			if (AppConfig.Instance.Ticket_FareExceptionTypes != null && trip.AllNotes.Count > 0)
			{
				foreach (var type in AppConfig.Instance.Ticket_FareExceptionTypes)
				{
					foreach (var note in trip.AllNotes)
					{
						if (note.Type != null && note.Type.Contains(type))
						{
							return false;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Builds the icon-over-caption tile in one auto-sized column with two auto rows.
		/// </summary>
		private Grid GetMyTicketGrid()
		{
			var myTicketGrid = new Grid
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Margin = EvletroThickness.Thickness(12, 6, 12, 6)
			};
			myTicketGrid.ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Auto});
			myTicketGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			myTicketGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			var myTicketImage = new Image
			{
				Source = ImageHelper.GetImageSource("my_ticket", true),
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center
			};
			var myTicketLabel = new Label
			{
				Text = I18n.Get("TripDetail_MyTicket"),
				HorizontalOptions = LayoutOptions.Center,
				Style = Application.Current.Resources["LabelSmallStyle"] as Style
			};
			myTicketGrid.Children.Add(myTicketImage, 0, 0);
			myTicketGrid.Children.Add(myTicketLabel, 0, 1);
			var tapGestureRecognizer = new TapGestureRecognizer();
			tapGestureRecognizer.Tapped += ShowMyTicket;
			myTicketGrid.GestureRecognizers.Add(tapGestureRecognizer);
			return myTicketGrid;
		}

		/// <summary>
		/// Opens the purchased ticket only when exactly one valid ticket exists; several valid
		/// tickets, none, or no ticketing manager lead to a long snackbar instead.
		/// </summary>
		private void ShowMyTicket(object sender, EventArgs e)
		{
			if (AppConfig.Instance.TicketingManager != null)
			{
				// The configured manager must be an EOSTicketingManager, as the direct cast throws
				// otherwise.
				var eosManager = (EOSTicketingManager) AppConfig.Instance.TicketingManager;
				if (eosManager?.ManagerHelper().HasValidPurchasedTickets() == true)
				{
					var ticketIds = eosManager.ManagerHelper().GetValidPurchasedTicketIds();
					if (ticketIds.Count == 1)
					{
						eosManager.ManagerHelper().ShowPurchasedTicket(ticketIds[0]);
					}
					else
					{
						// Multiple valid tickets
						MainThreadHelper.InvokeOnMainThread(() =>
						{
							NavigationManager.Instance.CurrentPage.SetSnackbar(
								I18n.Get("Error_Multiple_Valid_Tickets"),
								EvletroSnackbar.SnackbarDuration.LENGTH_LONG);
						});
					}
					// Returning here keeps the no-valid-tickets snackbar below from also showing.
					return;
				}
			}

			// No valid tickets
			MainThreadHelper.InvokeOnMainThread(() =>
			{
				NavigationManager.Instance.CurrentPage.SetSnackbar(
					I18n.Get("Error_No_Valid_Tickets"),
					EvletroSnackbar.SnackbarDuration.LENGTH_LONG);
			});
		}

		/// <summary>
		/// Returns a vertical stack with the ticket's attribute text and link; the stack stays
		/// empty when the ticket or its attributes are null.
		/// </summary>
		private StackLayout GetAttributeTextAndUrlView(Ticket ticket)
		{
			var layout = new StackLayout
			{
				Orientation = StackOrientation.Vertical
			};

			var attributesTextView = new Label
			{
				Style = Application.Current.Resources["LabelSmallStyle"] as Style
			};
			var attributesUrlView = new Label
			{
				Style = Application.Current.Resources["LabelUrlStyle"] as Style,
				TextDecorations = TextDecorations.Underline
			};
			var tapGestureRecognizer = new TapGestureRecognizer();
			// The handler reads the tapped label's own text. That text must be an absolute URI for
			// the Uri constructor to accept it, and it is opened with the platform launcher.
			tapGestureRecognizer.Tapped += async (s, e) =>
			{
				await Launcher.OpenAsync(new Uri(((Label) s).Text));
			};
			attributesUrlView.GestureRecognizers.Add(tapGestureRecognizer);

			if (ticket?.Attributes == null)
			{
				return layout;
			}

			// Each label takes the value of the first attribute whose key contains "Text" or
			// "Url"; with no match it stays empty and is left out below.
			attributesTextView.Text = ticket.Attributes.FirstOrDefault(kvp => kvp.Key.Contains("Text")).Value;
			attributesUrlView.Text = ticket.Attributes.FirstOrDefault(kvp => kvp.Key.Contains("Url")).Value;

			if (!String.IsNullOrEmpty(attributesTextView.Text))
			{
				layout.Children.Add(attributesTextView);
			}
			if (!String.IsNullOrEmpty(attributesUrlView.Text))
			{
				layout.Children.Add(attributesUrlView);
			}

			return layout;
		}
	}
}
