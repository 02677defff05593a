using System;
using Xamarin.Forms;

namespace Evletro.Companion.Efa.Views.Tickets
{
    /// <summary>
    /// The main season ticket of a SeasonTicketSelectionViewModel.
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
            var label = new Label { Margin = new Thickness(16, 4) };
            label.SetBinding(Label.TextProperty, "SelectionText");
            Content = label;
        }
    }
}
