using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Xamarin.Forms;

namespace Evletro.Companion.Template.Page
{
    /// <summary>
    /// The lines at a departure point, to filter the departures by.
    /// </summary>
    public class DepartureFilterPage : EvletroAnchorPage
    {
        private ListView _linesView;

        public DepartureFilterPage(List<Line> lines)
        {
            Title = I18n.Get("Title_DepartureFilter");
            _linesView.ItemsSource = lines;
        }

        protected override View CreatePageLayout()
        {
            var cell = new DataTemplate(typeof(TextCell));
            cell.SetBinding(TextCell.TextProperty, nameof(Line.Number));
            cell.SetBinding(TextCell.DetailProperty, nameof(Line.DestinationText));
            _linesView = new ListView { ItemTemplate = cell };
            return _linesView;
        }
    }
}
