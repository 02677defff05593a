using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    /// <summary>
    /// A ListView whose own scrolling can be turned off (IsScrollEnabled; the renderer reads it)
    /// when a surrounding view scrolls.
    /// </summary>
    public class EvletroListView : ListView
    {
        public static readonly BindableProperty IsScrollEnabledProperty =
            BindableProperty.Create(nameof(IsScrollEnabled), typeof(bool), typeof(EvletroListView), true);

        public EvletroListView(ListViewCachingStrategy cachingStrategy) : base(cachingStrategy)
        {
        }

        public bool IsScrollEnabled
        {
            get { return (bool)GetValue(IsScrollEnabledProperty); }
            set { SetValue(IsScrollEnabledProperty, value); }
        }
    }
}
