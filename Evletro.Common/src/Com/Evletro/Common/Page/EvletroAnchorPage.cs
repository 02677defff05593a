/*
 * Base page that stacks the subclass's layout, a snackbar and a dimmed spinner overlay in one grid
 * cell. The overlay's visibility is bound to one static state object, so showing or hiding
 * please-wait on any page does it on every page. SetPleaseWaitVisible lets other code in the
 * assembly change that state without holding a page.
 */
using System;
using System.ComponentModel;
using Com.Evletro.Common.Views;
using Xamarin.Forms;

namespace Com.Evletro.Common.Page
{
    /// <summary>
    /// Base page: its content is the layout from CreatePageLayout with the snackbar and the
    /// please-wait overlay above it. The overlay state is one for all pages, so a view model can
    /// hide what a page has shown.
    /// </summary>
    public abstract class EvletroAnchorPage : ContentPage
    {
        /// <summary>
        /// Raises PropertyChanged only when the value really changes, and the overlay binding
        /// listens for it.
        /// </summary>
        private class PleaseWaitState : INotifyPropertyChanged
        {
            private bool _isVisible;

            public event PropertyChangedEventHandler PropertyChanged;

            public bool IsVisible
            {
                get { return _isVisible; }
                set
                {
                    if (_isVisible == value)
                        return;
                    _isVisible = value;
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(IsVisible)));
                }
            }
        }

        /// <summary>
        /// Static, so one instance backs the overlay binding of every page.
        /// </summary>
        private static readonly PleaseWaitState _pleaseWait = new PleaseWaitState();

        protected string _analyticsPageName;

        private readonly EvletroSnackbar _snackbar = new EvletroSnackbar();

        protected EvletroAnchorPage()
        {
            var overlay = new ContentView
            {
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.3),
                Content = new ActivityIndicator
                {
                    IsRunning = true,
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center
                }
            };
            overlay.SetBinding(IsVisibleProperty, new Binding(nameof(PleaseWaitState.IsVisible), source: _pleaseWait));

            var root = new Grid();
            // CreatePageLayout is called from this base constructor, so it runs before the
            // subclass constructor body; values assigned in that body are not yet set.
            root.Children.Add(CreatePageLayout());
            root.Children.Add(_snackbar);
            // Grid children without row or column share the single cell, and later children draw
            // on top; the overlay comes last so it covers the layout and the snackbar.
            root.Children.Add(overlay);
            Content = root;
        }

        protected abstract View CreatePageLayout();

        internal static void SetPleaseWaitVisible(bool visible)
        {
            _pleaseWait.IsVisible = visible;
        }

        public void ShowPleaseWait()
        {
            SetPleaseWaitVisible(true);
        }

        public void HidePleaseWait()
        {
            SetPleaseWaitVisible(false);
        }

        public void SetSnackbar(string message, EvletroSnackbar.SnackbarDuration duration)
        {
            _snackbar.Show(message, duration);
        }

        public virtual void OnNavigatedTo(NavigationMode mode, Type previousPageType)
        {
        }

        public virtual void OnNavigatedFrom(NavigationMode mode)
        {
        }
    }
}
