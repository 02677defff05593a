using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The known lines. A tap opens the stop sequence of the line; in SELECTION mode it leaves
    /// the line in the GlobalDataManager under SELECTED_LINE_KEY and closes the page.
    /// </summary>
    public class LinesPage : EvletroAnchorPage
    {
        public enum LinePageMode
        {
            DEFAULT,
            SELECTION
        }

        public const string SELECTED_LINE_KEY = "NotificationLine";

        protected LinePageMode _mode;

        public LinesPage() : this(LinePageMode.DEFAULT)
        {
        }

        public LinesPage(LinePageMode mode)
        {
            Title = I18n.Get("Title_Lines");
            _mode = mode;
        }

        protected override View CreatePageLayout()
        {
            var cell = new DataTemplate(typeof(TextCell));
            cell.SetBinding(TextCell.TextProperty, nameof(Line.Number));
            cell.SetBinding(TextCell.DetailProperty, nameof(Line.DestinationText));
            var linesView = new ListView { ItemTemplate = cell, ItemsSource = GlobalDataManager.Instance.Lines };
            linesView.ItemTapped += (sender, e) => OnLineSelected((Line)e.Item);
            return linesView;
        }

        protected virtual void OnLineSelected(Line line)
        {
            if (_mode == LinePageMode.SELECTION)
            {
                GlobalDataManager.Instance.SetGlobalValue(SELECTED_LINE_KEY, line);
                NavigationManager.Instance.PopAsync();
            }
            else
            {
                NavigationManager.Instance.PushAsync(new LinesStopSequencePage(line, AppConfig.Instance.Lines_GeoObject_LineReqTypeFromEfa, DateTimeHelper.Now()));
            }
        }
    }
}
