/*
 * Binds the shared NavigationManager to one NavigationPage at a time and turns its push and pop
 * events into leave and show calls on EvletroAnchorPage instances. Init rebinds: it unhooks the
 * old page's events, tells that page's top page it was left, hooks the new one and tells its top
 * page it is shown, passing the previous top page's type. PushAsync and PopAsync act on the bound
 * page, so Init must have run first. Section switches go through the callback Init stores.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Com.Evletro.Common.Page
{
    /// <summary>
    /// Pushes and pops pages on the NavigationPage of the current section and tells each
    /// EvletroAnchorPage when it is left and when it is shown again (also after a system back).
    /// The app shell hands in the NavigationPage of every section it shows and the way to switch
    /// sections.
    /// </summary>
    public class NavigationManager
    {
        public static NavigationManager Instance { get; } = new NavigationManager();

        private Action<string> _switchToSection;

        public NavigationPage NavigationPage { get; private set; }

        public EvletroAnchorPage CurrentPage => NavigationPage?.CurrentPage as EvletroAnchorPage;

        public void Init(NavigationPage navigationPage, Action<string> switchToSection)
        {
            // The callback is stored before the equality check, so a repeated Init with the same
            // page only refreshes it.
            _switchToSection = switchToSection;
            var previous = NavigationPage;
            if (navigationPage == previous)
                return;

            // Unhooking first keeps a former section's pushes and pops from reaching these
            // handlers.
            if (previous != null)
            {
                previous.Pushed -= OnPushed;
                previous.Popped -= OnPopped;
                (previous.CurrentPage as EvletroAnchorPage)?.OnNavigatedFrom(NavigationMode.New);
            }

            NavigationPage = navigationPage;
            navigationPage.Pushed += OnPushed;
            navigationPage.Popped += OnPopped;
            (navigationPage.CurrentPage as EvletroAnchorPage)?.OnNavigatedTo(NavigationMode.New, previous?.CurrentPage?.GetType());
        }

        public Task PushAsync(Xamarin.Forms.Page page, bool animated = true, bool closeFlyout = true)
        {
            // The flyout is closed only when the NavigationPage sits directly inside a FlyoutPage.
            if (closeFlyout && NavigationPage.Parent is FlyoutPage flyout)
                flyout.IsPresented = false;
            return NavigationPage.PushAsync(page, animated);
        }

        public Task PopAsync()
        {
            return NavigationPage.PopAsync();
        }

        public void SwitchToSection(string tag)
        {
            _switchToSection?.Invoke(tag);
        }

        private void OnPushed(object sender, NavigationEventArgs e)
        {
            var stack = ((NavigationPage)sender).Navigation.NavigationStack;
            // The pushed page is taken as the stack's top, so the page left is the one below it; a
            // stack of one page has none.
            var previous = stack.Count > 1 ? stack[stack.Count - 2] : null;
            (previous as EvletroAnchorPage)?.OnNavigatedFrom(NavigationMode.New);
            (e.Page as EvletroAnchorPage)?.OnNavigatedTo(NavigationMode.New, previous?.GetType());
        }

        /// <summary>
        /// CurrentPage here is already the page shown again, and the popped page's type is passed
        /// as the page the user came from.
        /// </summary>
        private void OnPopped(object sender, NavigationEventArgs e)
        {
            (e.Page as EvletroAnchorPage)?.OnNavigatedFrom(NavigationMode.Back);
            (((NavigationPage)sender).CurrentPage as EvletroAnchorPage)?.OnNavigatedTo(NavigationMode.Back, e.Page.GetType());
        }
    }
}
