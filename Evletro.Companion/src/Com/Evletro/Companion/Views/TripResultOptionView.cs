/*
 * A tappable label toggles IsOpened, shows or hides OptionsLayout and recolours the view, and
 * setting IsSelected recolours it too. ApplyColors derives the colours from these two flags and
 * the five colour properties. SetColors fills those properties once in the constructor, before the
 * first ApplyColors.
 */
using System;
using Com.Evletro.Common.I18n;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>
    /// The handle above the trip results that opens and closes the trip options (OptionsLayout);
    /// its colours follow the state, the selected colour marks a closed handle with an option set.
    /// </summary>
    public class TripResultOptionView : ContentView
    {
        /// <summary>
        /// The type CreateInstance builds; a subclass type set here needs a public parameterless
        /// constructor.
        /// </summary>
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
        /// <summary>
        /// Changing these has no visible effect until IsSelected is set or the label is tapped,
        /// because only ApplyColors reads them.
        /// </summary>
        public Color SelectedForegroundColor { get; set; }

        public bool IsOpened { get; private set; }

        public StackLayout OptionsLayout { get; } = new StackLayout { IsVisible = false };

        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                ApplyColors();
            }
        }

        private bool _isSelected;

        public TripResultOptionView()
        {
            _label = new Label
            {
                AutomationId = "TripResultPage.OptionView",
                Text = I18n.Get("TripResultOptionView_Options"),
                HorizontalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(8)
            };
            Content = new StackLayout { Spacing = 0, Children = { _label, OptionsLayout } };
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                IsOpened = !IsOpened;
                OptionsLayout.IsVisible = IsOpened;
                ApplyColors();
            };
            // The recognizer sits on the label only, so taps inside OptionsLayout do not close the
            // options.
            _label.GestureRecognizers.Add(tap);
            // A virtual call from the constructor: an override runs before the subclass's
            // constructor body and sees only base state and field initializers.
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
            // When opened, the selection is ignored. When closed and selected, the view keeps the
            // closed background with the selected foreground, which by default is black text on
            // light gray.
            _label.TextColor = IsOpened ? OpenedForegroundColor : IsSelected ? SelectedForegroundColor : ClosedForegroundColor;
        }
    }
}
