using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Companion.Util;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The known lines, fetched from the EFA line list when none are known yet (with the period
    /// their timetable is valid in), and in DEFAULT mode the lines last opened first. A tap opens the
    /// stop sequence of the line; in SELECTION mode it leaves the line in the GlobalDataManager
    /// under SELECTED_LINE_KEY and closes the page.
    /// </summary>
    public class LinesPage : EvletroAnchorPage, IHttpListener
    {
        public enum LinePageMode
        {
            DEFAULT,
            SELECTION
        }

        public const string SELECTED_LINE_KEY = "NotificationLine";
        public const string VALIDITY_KEY = "LinesValidity";

        protected LinePageMode _mode;
        protected ListView _linesView;
        protected Label _validityLabel;
        protected Label _historyLabel;

        public LinesPage() : this(LinePageMode.DEFAULT)
        {
        }

        public LinesPage(LinePageMode mode)
        {
            Title = I18n.Get("Title_Lines");
            _mode = mode;
            if (GlobalDataManager.Instance.Lines.Count == 0)
            {
                ShowPleaseWait();
                new LineFinderRequest(this).Start();
            }
            ShowLines();
        }

        protected override View CreatePageLayout()
        {
            var cell = new DataTemplate(typeof(TextCell));
            cell.SetBinding(TextCell.TextProperty, nameof(Line.Number));
            cell.SetBinding(TextCell.DetailProperty, nameof(Line.DestinationText));
            _validityLabel = new Label { AutomationId = "LinesPage.Label.Validity" };
            _historyLabel = new Label { Text = I18n.Get("LinesPage_History") };
            _linesView = new ListView { ItemTemplate = cell, Header = new StackLayout { Children = { _validityLabel, _historyLabel } } };
            _linesView.ItemTapped += (sender, e) => OnLineSelected((Line)e.Item);
            return _linesView;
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

        public void OnResponseReceived(HttpRequest request)
        {
            HidePleaseWait();
            GlobalDataManager.Instance.Lines = ((LineFinderRequest)request).Lines;
            GlobalDataManager.Instance.SetGlobalValue(VALIDITY_KEY, ((LineFinderRequest)request).Validity);
            ShowLines();
        }

        public override void OnNavigatedTo(NavigationMode mode, Type previousPageType)
        {
            ShowLines();
        }

        /// <summary>
        /// The timetable's validity (if the config shows it), then in DEFAULT mode the lines last
        /// opened (under a label if the config shows it), then all lines.
        /// </summary>
        protected void ShowLines()
        {
            var config = CompanionAppConfig.Instance;
            var validity = GlobalDataManager.Instance.GetGlobalValue(VALIDITY_KEY) as DateTime[];
            _validityLabel.Text = config.Lines_ShowValidityText && validity != null
                ? I18n.Get("LinesPage_ValidityText").Replace("-from-", DateTimeHelper.GetDateString(validity[0])).Replace("-to-", DateTimeHelper.GetDateString(validity[1]))
                : null;
            var history = _mode == LinePageMode.DEFAULT ? ProfileManager.Instance.GetLineHistory() : new List<Line>();
            _historyLabel.IsVisible = config.LinesPage_Show_History_Label && history.Count > 0;
            _linesView.ItemsSource = history.Concat(GlobalDataManager.Instance.Lines).ToList();
        }

        public void OnAborted(HttpRequest request)
        {
            HidePleaseWait();
        }

        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }
    }
}
