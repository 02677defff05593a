using System;
using Com.Evletro.Common.Page;
using Evletro.Companion.Template.Page;
using Xamarin.Forms;

namespace Evletro.Companion.Efa.Views.Tickets
{
    /// <summary>
    /// The main season ticket of a SeasonTicketSelectionViewModel; a tap opens the season ticket
    /// list, where another one is chosen.
    /// </summary>
    public class SeasonTicketSelectionView : ContentView
    {
        public static Type TEMPLATE_TYPE = typeof(SeasonTicketSelectionView);

        public static SeasonTicketSelectionView CreateInstance()
        {
            return (SeasonTicketSelectionView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public SeasonTicketSelectionView()
        {
            var label = new Label { Margin = new Thickness(16, 4), AutomationId = "SeasonTicketSelectionView" };
            label.SetBinding(Label.TextProperty, "SelectionText");
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) => NavigationManager.Instance.PushAsync(SeasonTicketListPage.CreateInstance());
            label.GestureRecognizers.Add(tap);
            Content = label;
        }
    }
}
