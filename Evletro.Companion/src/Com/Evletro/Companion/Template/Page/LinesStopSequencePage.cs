using System;
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Xamarin.Forms;
using LinesStopSequencePageHaderView = Evletro.Companion.Views.LinesStopSequencePageHaderView;

namespace Com.Evletro.Companion.Template.Page
{
    /// <summary>
    /// The stops of a line at a date, below the line header.
    /// </summary>
    public class LinesStopSequencePage : EvletroAnchorPage
    {
        protected LinesStopSequencePageHaderView _headerView;
        protected Line _line;
        protected string _lineReqType;
        protected DateTime _dateTime;
        protected List<Odv> _stops = new List<Odv>();

        public LinesStopSequencePage(Line line, string lineReqType, DateTime dateTime)
        {
            Title = I18n.Get("Title_LinesStopSequence");
            _line = line;
            _lineReqType = lineReqType;
            _dateTime = dateTime;
            _headerView.SetLine(line, _stops);
        }

        protected override View CreatePageLayout()
        {
            _headerView = LinesStopSequencePageHaderView.CreateInstance();
            return new StackLayout { Children = { _headerView } };
        }
    }
}
