/*
 * Season ticket list page that replaces the base layout with one scrollable column: a section
 * header, the _mainSectionStackLayout container and, below it, a fixed hint block on how to add a
 * season ticket. InitLayout creates a new _mainSectionStackLayout but adds nothing to it, so any
 * code that fills it has to run after InitLayout. The hint block is a horizontal row with an icon
 * beside a bold header and a three-step formatted text.
 */
using System;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util.Basic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Utils;
using Evletro.Companion.Template.Page;
using Xamarin.Forms;

namespace JalroNor.Pages {
    public class TELRILORSeasonTicketListPage : SeasonTicketListPage {
        public TELRILORSeasonTicketListPage() : base() { }

        protected override void InitLayout() {
            StackLayout scrollViewLayout = new StackLayout() {
                Orientation = StackOrientation.Vertical
            };
            var scrollView = new ScrollView { Content = scrollViewLayout };
            // The scroll view is the only child this method adds to _rootLayout; everything else
            // goes inside scrollViewLayout, so header, tickets and hint scroll as one.
            _rootLayout.Children.Add(scrollView);

            _mainSectionStackLayout = new StackLayout() { Orientation = StackOrientation.Vertical };

            View availableSectionHeader = GetSectionHeaderView(I18n.Get("SeasonTicketList_AvailableSection_Header"));
            scrollViewLayout.Children.Add(availableSectionHeader);
            scrollViewLayout.Children.Add(_mainSectionStackLayout);
            // Added last, so the hint always sits below the ticket container.
            scrollViewLayout.Children.Add(GetAddSeasonTicketInfoView());
        }

        private View GetAddSeasonTicketInfoView() {
            StackLayout mainLayout = new StackLayout() {
                Orientation = StackOrientation.Horizontal 
            };
            mainLayout.Margin = EvletroThickness.Thickness(16, 16, 16, 0);

            Image iconImage = new Image() { Source = ImageHelper.GetImageSource("seasonticket_add", true) };
            // Only a right margin, giving a 16-unit gap between the icon and the text column.
            iconImage.Margin = new Thickness(0, 0, 16, 0);
            // Start keeps the icon level with the header at the top instead of centred beside the
            // taller hint.
            iconImage.VerticalOptions = LayoutOptions.Start;

            StackLayout headerAndHintStack = new StackLayout() { Orientation = StackOrientation.Vertical };

            // The header and the hint steps are fixed strings here, not I18n.Get lookups like the
            // section header in InitLayout.
            Label header = new Label() { Text = "Zeitkarte hinzufügen?", FontAttributes = FontAttributes.Bold };
            header.Margin = new Thickness(0, 0, 0, 4);
            header.Style = Application.Current.Resources["LabelSmallStyle"] as Style;
            header.TextColor = Color.Black;
            
            FormattedString hintText = new FormattedString();
            hintText.Spans.Add(new Span { Text = "1. Klicken Sie in der Seitenleiste auf " });
            // Only the emphasised spans set bold and LabelSmallStyle themselves; the other spans
            // carry text alone.
            hintText.Spans.Add(new Span { Text = "Tickets", FontAttributes = FontAttributes.Bold, Style = Application.Current.Resources["LabelSmallStyle"] as Style });
            hintText.Spans.Add(new Span { Text = "." });
            // Two newlines after each step leave an empty line between the numbered steps.
            hintText.Spans.Add(new Span { Text = Environment.NewLine });
            hintText.Spans.Add(new Span { Text = Environment.NewLine });
            hintText.Spans.Add(new Span { Text = "2. Rufen Sie die Einstellungen auf (" });
            hintText.Spans.Add(new Span { Text = "Benutzersymbol", FontAttributes = FontAttributes.Bold, Style = Application.Current.Resources["LabelSmallStyle"] as Style });
            hintText.Spans.Add(new Span { Text = ")." });
            hintText.Spans.Add(new Span { Text = Environment.NewLine });
            hintText.Spans.Add(new Span { Text = Environment.NewLine });
            hintText.Spans.Add(new Span { Text = "3. Fügen Sie unter " });
            hintText.Spans.Add(new Span { Text = "Zeitkarten-Verwaltung", FontAttributes = FontAttributes.Bold, Style = Application.Current.Resources["LabelSmallStyle"] as Style });
            hintText.Spans.Add(new Span { Text = " eine neue Zeitkarte hinzu." });

            var subtitleLabel = new Label() { Style = Application.Current.Resources["LabelSmallStyle"] as Style, FormattedText = hintText };

            headerAndHintStack.Children.Add(header);
            headerAndHintStack.Children.Add(subtitleLabel);

            mainLayout.Children.Add(iconImage);
            mainLayout.Children.Add(headerAndHintStack);

            return mainLayout;
        }
    }
}
