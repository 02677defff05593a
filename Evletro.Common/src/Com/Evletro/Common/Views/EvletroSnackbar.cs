/*
 * Shows a message in a bottom view that starts hidden, and hides it again with a one-shot timer.
 */
using System;
using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    /// <summary>
    /// A short message at the bottom of a page that hides itself after its duration; a newer
    /// message restarts the time.
    /// </summary>
    public class EvletroSnackbar : ContentView
    {
        public enum SnackbarDuration
        {
            SHORT,
            LENGTH_LONG
        }

        private readonly Label _label;
        /// <summary>
        /// Counts Show calls. Each timer remembers the count it started with, so only the timer of
        /// the latest message hides the view.
        /// </summary>
        private int _shownCount;

        public EvletroSnackbar()
        {
            _label = new Label
            {
                TextColor = Color.White,
                Margin = new Thickness(16, 14)
            };
            SetDynamicResource(BackgroundColorProperty, "SnackBarBackgroundColor");
            VerticalOptions = LayoutOptions.End;
            IsVisible = false;
            Content = _label;
        }

        public void Show(string message, SnackbarDuration duration)
        {
            _label.Text = message;
            IsVisible = true;
            int shown = ++_shownCount;
            // SHORT shows for 2000 ms, LENGTH_LONG for 3500 ms. Example: SHORT at 0 ms and again
            // at 1500 ms; the first timer fires at 2000 ms with shown 1 against count 2 and does
            // nothing, and the second hides the view at 3500 ms.
            Device.StartTimer(TimeSpan.FromMilliseconds(duration == SnackbarDuration.SHORT ? 2000 : 3500), () =>
            {
                if (shown == _shownCount)
                    IsVisible = false;
                // Returning false stops the timer after a single run.
                return false;
            });
        }
    }
}
