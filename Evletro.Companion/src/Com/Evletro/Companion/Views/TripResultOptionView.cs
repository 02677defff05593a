using System;
using Com.Evletro.Common.I18n;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>
    /// The handle above the trip results that opens and closes the trip options; its colours
    /// follow the state.
    /// </summary>
    public class TripResultOptionView : ContentView
    {
        public static Type TEMPLATE_TYPE = typeof(TripResultOptionView);

        public static TripResultOptionView CreateInstance()
        {
            return (TripResultOptionView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        private readonly Label _label;

        public Color ClosedBackgroundColor { get; set; }
        public Color ClosedForegroundColor { get; set; }
        public Color OpenedBackgroundColor { get; set; }
        public Color OpenedForegroundColor { get; set; }
        public Color SelectedForegroundColor { get; set; }

        public bool IsOpened { get; private set; }

        public TripResultOptionView()
        {
            _label = new Label
            {
                AutomationId = "TripResultPage.OptionView",
                Text = I18n.Get("TripResultOptionView_Options"),
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(8)
            };
            Content = _label;
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                IsOpened = !IsOpened;
                ApplyColors();
            };
            GestureRecognizers.Add(tap);
            SetColors();
            ApplyColors();
        }

        protected virtual void SetColors()
        {
            ClosedBackgroundColor = Color.LightGray;
            ClosedForegroundColor = Color.Black;
            OpenedBackgroundColor = Color.Gray;
            OpenedForegroundColor = Color.White;
            SelectedForegroundColor = Color.Black;
        }

        private void ApplyColors()
        {
            BackgroundColor = IsOpened ? OpenedBackgroundColor : ClosedBackgroundColor;
            _label.TextColor = IsOpened ? OpenedForegroundColor : ClosedForegroundColor;
        }
    }
}
