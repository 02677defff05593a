using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Xamarin.Forms;
using DisruptionPageHeaderView = Evletro.Companion.Views.DisruptionPageHeaderView;

namespace Com.Evletro.Companion.Pages
{
    /// <summary>
    /// The disruptions section: the filter header above the disruption list.
    /// </summary>
    public class DisruptionPage : EvletroAnchorPage
    {
        public DisruptionPage()
        {
            Title = I18n.Get("Title_Disruptions");
        }

        protected override View CreatePageLayout()
        {
            return new StackLayout { Children = { DisruptionPageHeaderView.CreateInstance() } };
        }
    }
}
