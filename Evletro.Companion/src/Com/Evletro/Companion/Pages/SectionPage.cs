using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Pages
{
    /// <summary>
    /// The page of a sidebar section that has its title and no content of its own.
    /// </summary>
    public class SectionPage : EvletroAnchorPage
    {
        public SectionPage(string titleKey)
        {
            Title = I18n.Get(titleKey);
        }

        protected override View CreatePageLayout()
        {
            return new StackLayout();
        }
    }
}
