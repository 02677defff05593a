/*
 * Shows the stops of one line in one direction at a date, in a list headed by the line. Each load
 * aborts any running request, shows the line with an empty list and a wait indicator, and starts a
 * StopSequenceRequest with this page as its listener. OnResponseReceived then shows the line and
 * stops the request carries and adds that line to the profile's line history unless it is tagged.
 * The reverse toolbar item reloads a copy of the current line with its direction flipped. The
 * constructor calls LoadStops, which writes to _stopsView and _headerView, so it relies on
 * CreatePageLayout having already built them.
 */
using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views.Utils;
using Com.Evletro.Companion.Util;
using Xamarin.Forms;
using LinesStopSequencePageHaderView = Evletro.Companion.Views.LinesStopSequencePageHaderView;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The stops of a line in its direction at a date, below the line header. The reverse button
    /// shows the other direction. A line opened here goes to the profile's line history unless
    /// it is tagged TAG_DONT_SAVE_IN_PROFILE.
    /// </summary>
    public class LinesStopSequencePage : EvletroAnchorPage, IHttpListener
    {
        protected LinesStopSequencePageHaderView _headerView;
        protected ListView _stopsView;
        protected Line _line;
        protected string _lineReqType;
        protected DateTime _dateTime;
        protected List<Odv> _stops = new List<Odv>();
        /// <summary>
        /// The request in flight, kept only so a new load can abort it before starting its own.
        /// </summary>
        private StopSequenceRequest _request;

        public LinesStopSequencePage(Line line, string lineReqType, DateTime dateTime)
        {
            Title = I18n.Get("Title_LinesStopSequence");
            _lineReqType = lineReqType;
            _dateTime = dateTime;
            // With this flag off, as it is by default, the page has no toolbar items at all.
            if (CompanionAppConfig.Instance.LinesStopSequencePage_ShowReverseButton)
            {
                var reverse = new EvletroToolbarItem(I18n.Get("LinesStopSequencePage_Reverse"), ImageHelper.GetIconPath("toolbar_reverse"), ShowOtherDirection);
                reverse.SetAutomationProperties("LinesStopSequencePage.ActionMenuItemView.Reverse", reverse.Text);
                ToolbarHelper.UpdateToolbar(this, new List<EvletroToolbarItem> { reverse });
            }
            LoadStops(line);
        }

        protected override View CreatePageLayout()
        {
            _headerView = LinesStopSequencePageHaderView.CreateInstance();
            var cell = new DataTemplate(typeof(TextCell));
            cell.SetBinding(TextCell.TextProperty, nameof(Odv.FullName));
            _stopsView = new ListView { Header = _headerView, ItemTemplate = cell };
            return _stopsView;
        }

        /// <summary>
        /// Shows the line and asks the EFA for its stops; a request still running is dropped.
        /// </summary>
        protected void LoadStops(Line line)
        {
            _request?.Abort();
            // Clearing first shows the new line in the header at once, so stale stops of the
            // previous direction never sit under the new header while the request runs.
            ShowStops(line, new List<Odv>());
            ShowPleaseWait();
            _request = new StopSequenceRequest(line, _lineReqType, _dateTime, this);
            _request.Start();
        }

        private void ShowStops(Line line, List<Odv> stops)
        {
            _line = line;
            _stops = stops;
            _stopsView.ItemsSource = stops;
            _headerView.SetLine(line, stops);
        }

        private void ShowOtherDirection()
        {
            // Works on a copy so the line on screen stays unchanged until the response arrives.
            var line = _line.Copy();
            // "R" becomes "H"; any other value, including "H", becomes "R".
            line.Direction = line.Direction == "R" ? "H" : "R";
            LoadStops(line);
        }

        public void OnResponseReceived(HttpRequest request)
        {
            HidePleaseWait();
            var sequence = (StopSequenceRequest)request;
            // The line shown is the one the finished request carried, so after a reverse the
            // header and _line switch to the reversed line only here.
            ShowStops(sequence.Line, sequence.Stops);
            // Runs on every response, so each reverse also adds the reversed line to the history.
            if (!_line.Tags.Contains(Line.TAG_DONT_SAVE_IN_PROFILE))
                ProfileManager.Instance.AddLineToHistory(_line);
        }

        public void OnAborted(HttpRequest request)
        {
            // The list keeps the empty stops LoadStops set, so an aborted load leaves the header
            // with no stops below it.
            HidePleaseWait();
        }

        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }
    }
}
