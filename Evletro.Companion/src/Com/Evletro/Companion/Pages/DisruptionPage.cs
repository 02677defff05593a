/*
 * Loads the traffic notes of the configured disruption subnetworks with an AddInfoRequest when the
 * page is newly navigated to, keeps them in _notes and hands them to the AddInfoManager.
 * ShowDisruptions turns the notes into one view per line through GetDisruptionLines, which drops
 * notes outside an active date window, merges lines counted as equal and removes blacklisted or
 * filtered modes. ShowDisruptions runs again whenever the header's filter is clicked. A failed
 * load clears the list and shows an error in the message label, which otherwise tells that no
 * disruptions are left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Views.Disruption;
using Com.Evletro.Common.Http;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views.Disruption;
using Com.Evletro.Companion.Util;
using Com.Evletro.Companion.ViewModels.Disruption;
using Xamarin.Forms;
using DisruptionPageHeaderView = Evletro.Companion.Views.DisruptionPageHeaderView;

namespace Com.Evletro.Companion.Pages
{
    /// <summary>
    /// The disruptions section: the filter header above the disruptions of the configured
    /// subnetworks, grouped by the lines they concern. A tapped disruption shows its text.
    /// </summary>
    public class DisruptionPage : EvletroAnchorPage, IHttpListener
    {
        private readonly StackLayout _listLayout = new StackLayout { Spacing = 0 };
        /// <summary>
        /// Shared by the loading error and the no-disruptions text; ShowDisruptions replaces the
        /// error text once notes are shown.
        /// </summary>
        private readonly Label _messageLabel = new Label { IsVisible = false, Margin = EvletroThickness.Thickness(12, 12, 12, 12), AutomationId = "DisruptionPage.Label.Message" };
        private AddInfoRequest _request;
        /// <summary>
        /// Null until the first response arrives; while null, filter clicks show nothing.
        /// </summary>
        private List<Note> _notes;

        public DisruptionPage()
        {
            Title = I18n.Get("Title_Disruptions");
        }

        protected override View CreatePageLayout()
        {
            var header = DisruptionPageHeaderView.CreateInstance();
            header.FilterClicked += (sender, e) => ShowDisruptions();
            return new ScrollView { Content = new StackLayout { Children = { header, _messageLabel, _listLayout } } };
        }

        public override void OnNavigatedTo(NavigationMode mode, Type previousPageType)
        {
            base.OnNavigatedTo(mode, previousPageType);
            // Only a new navigation loads; coming back to the page keeps the notes and list
            // already shown.
            if (mode != NavigationMode.New)
            {
                return;
            }
            // A request still running from an earlier visit is aborted before the new one replaces
            // it in _request.
            _request?.Abort();
            _request = new AddInfoRequest(CompanionAppConfig.Instance.Disruption_Subnetworks, this);
            ShowPleaseWait();
            _request.Start();
        }

        public override void OnNavigatedFrom(NavigationMode mode)
        {
            base.OnNavigatedFrom(mode);
            // Leaving aborts a running load and hides the wait indicator shown in OnNavigatedTo.
            _request?.Abort();
            HidePleaseWait();
        }

        public void OnResponseReceived(HttpRequest request)
        {
            HidePleaseWait();
            _notes = ((AddInfoRequest)request).Notes;
            // Shares the loaded notes with the AddInfoManager, so it holds the same list the page
            // shows.
            AddInfoManager.Instance.Notes = _notes;
            ShowDisruptions();
        }

        public void OnContentUpdate(HttpRequest request, object newParsedObject)
        {
        }

        public void OnAborted(HttpRequest request)
        {
            HidePleaseWait();
            // Clearing the list keeps the error from appearing beside lines of an earlier load.
            _listLayout.Children.Clear();
            _messageLabel.Text = I18n.Get("DisruptionPage_LoadingError");
            _messageLabel.IsVisible = true;
        }

        private void ShowDisruptions()
        {
            if (_notes == null)
            {
                return;
            }
            var lines = GetDisruptionLines(_notes);
            _listLayout.Children.Clear();
            foreach (var line in lines)
            {
                _listLayout.Children.Add(CreateLineView(line));
            }
            _messageLabel.Text = I18n.Get("DisruptionPage_NoDisruptions");
            // The text is set on every call, replacing a former loading error, but is visible only
            // when no line is left after filtering.
            _messageLabel.IsVisible = lines.Count == 0;
        }

        /// <summary>
        /// The lines of the notes valid in the active date window, lines that
        /// AreDisrutpionLinesEqual counts as one merged, without the blacklisted means of
        /// transport and those an active filter hides, ordered by Custom_Disruption_Line_Comparer.
        /// </summary>
        public static List<DisruptionLineViewModel> GetDisruptionLines(List<Note> notes)
        {
            var config = CompanionAppConfig.Instance;
            // Only the first active date-time filter counts; with none, every note passes.
            var window = config.DisruptionFilter.OfType<DisruptionDateTimeFilter>().FirstOrDefault(f => f.IsActive);
            DateTime now = DateTimeHelper.Now();
            var lines = new List<DisruptionLineViewModel>();
            // A note passes when its validity overlaps the span from now + Min to now + Max, both
            // ends strict: with Min 0 and Max one day, a note valid from 25 hours ahead is
            // dropped, as is one that ended an hour ago.
            foreach (var note in notes.Where(n => window == null || (n.ValidFrom < now + window.Max && n.ValidTo > now + window.Min)))
            {
                foreach (var line in note.Lines.Where(l => !config.DisruptionMotBlackList.Contains(l.MotTypeOrCode)))
                {
                    // Linear search for a model whose line the config counts as equal, so lines
                    // that differ in detail share one entry; the first match wins.
                    var model = lines.FirstOrDefault(m => config.AreDisrutpionLinesEqual(m.Line, line));
                    if (model == null)
                    {
                        lines.Add(model = new DisruptionLineViewModel(line));
                    }
                    // Keeps a note that names two lines counted as equal from being listed twice
                    // under the same model.
                    if (!model.Disruptions.Contains(note))
                    {
                        model.Disruptions.Add(note);
                    }
                }
            }
            // Mode filters apply after merging, to each merged entry's MotTypeOrCode.
            lines.RemoveAll(IsHiddenByFilter);
            // Without a comparer, lines keep the order in which they first appeared in the notes.
            if (config.Custom_Disruption_Line_Comparer != null)
            {
                lines.Sort(config.Custom_Disruption_Line_Comparer);
            }
            return lines;
        }

        /// <summary>
        /// Whether an active transport-mode filter covers the line's mode or a mode CombineMots
        /// joins with it.
        /// </summary>
        private static bool IsHiddenByFilter(DisruptionLineViewModel line)
        {
            // The first CombineMots group containing the mode, else the mode alone. Example: with
            // a group {1, 2}, a line of mode 2 is hidden by an active filter on mode 1.
            var mots = AppConfig.Instance.CombineMots.FirstOrDefault(g => g.Contains(line.MotTypeOrCode)) ?? new List<int> { line.MotTypeOrCode };
            return CompanionAppConfig.Instance.DisruptionFilter.OfType<DisruptionMOTFilter>().Any(f => f.IsActive && f.FilterMOTs.Intersect(mots).Any());
        }

        protected virtual View CreateLineView(DisruptionLineViewModel model)
        {
            var line = model.Line;
            var layout = new StackLayout { Padding = EvletroThickness.Thickness(12, 8, 12, 8) };
            layout.Children.Add(new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Children =
                {
                    new Image { Source = ImageHelper.GetLineImageSource(line.Name, line.Net, model.MotTypeOrCode, line.Number), WidthRequest = 28, HeightRequest = 28, AutomationId = "DisruptionPage.Image.Mot" + model.MotTypeOrCode },
                    new Label { Text = line.Name, FontAttributes = FontAttributes.Bold, VerticalOptions = LayoutOptions.Center }
                }
            });
            foreach (var note in model.Disruptions)
            {
                // Hidden until its header is tapped; shows start and end of validity in the "g"
                // date-time format joined by a dash, then the note text on a new line.
                var text = new Label { IsVisible = false, Text = DateTimeHelper.GetDateString(note.ValidFrom, "g") + " - " + DateTimeHelper.GetDateString(note.ValidTo, "g") + "\n" + note.Text };
                var title = new Label { Text = note.Header };
                // Each tap toggles only this note's own text label, so several notes can be open
                // at once.
                title.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(() => text.IsVisible = !text.IsVisible) });
                layout.Children.Add(title);
                layout.Children.Add(text);
            }
            return layout;
        }
    }
}
