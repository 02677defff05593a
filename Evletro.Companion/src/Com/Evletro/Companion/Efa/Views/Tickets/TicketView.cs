using System;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Tickets
{
    /// <summary>
    /// A ticket tile bound to a ticket view model: name, subtitle and info text on the left, the
    /// purchase area (price and buy button) in _purchaseView on the right. A tap runs the view
    /// model's ViewClickCommand.
    /// </summary>
    public class TicketView : ContentView
    {
        public static Type TEMPLATE_TYPE = typeof(TicketView);

        public static TicketView CreateInstance()
        {
            return (TicketView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        /// <summary>
        /// The unit text of a ticket group, e.g. "price level 4".
        /// </summary>
        public static string GetUnitsString(string category, string unitName)
        {
            return unitName + " " + category;
        }

        protected StackLayout _purchaseView;

        public TicketView()
        {
            var name = new Label { FontAttributes = FontAttributes.Bold };
            name.SetBinding(Label.TextProperty, "TicketName");
            var subtitle = new Label();
            subtitle.SetBinding(Label.TextProperty, "TicketSubtitle");
            var infoText = new Label();
            infoText.SetBinding(Label.TextProperty, "TicketInfoText");
            infoText.SetBinding(IsVisibleProperty, "TicketInfoTextIsVisible");

            var price = new Label { HorizontalTextAlignment = TextAlignment.End };
            price.SetBinding(Label.TextProperty, "TicketPrice");
            var buyButton = new Button { Text = Common.I18n.I18n.Get("Ticket_Buy") };
            buyButton.SetBinding(Button.CommandProperty, "ViewClickCommand");
            buyButton.SetBinding(IsVisibleProperty, "ShowOnlinePurchaseButton");
            _purchaseView = new StackLayout { Children = { price, buyButton } };

            var grid = new Grid { Padding = new Thickness(16, 8) };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.Children.Add(new StackLayout { Children = { name, subtitle, infoText } }, 0, 0);
            grid.Children.Add(_purchaseView, 1, 0);
            var tap = new TapGestureRecognizer();
            tap.SetBinding(TapGestureRecognizer.CommandProperty, "ViewClickCommand");
            grid.GestureRecognizers.Add(tap);
            Content = grid;
        }
    }
}
