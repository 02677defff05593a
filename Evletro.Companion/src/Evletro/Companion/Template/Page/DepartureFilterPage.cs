/*
 * Builds one switch row per line and per platform into a scrolling stack. Each toggle adds its
 * value to, or removes it from, the matching HashSet of DepartureLinePlatformFilter.Current, with
 * no separate save step.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Companion.Controller.Page;
using Xamarin.Forms;

namespace Evletro.Companion.Template.Page
{
    /// <summary>
    /// Switches to filter the departures by line and by platform, where the config enables each;
    /// the choice goes into the DepartureLinePlatformFilter at once.
    /// </summary>
    public class DepartureFilterPage : EvletroAnchorPage
    {
        /// <summary>
        /// Assigned only in CreatePageLayout; AddHeader and AddSwitch both add to it, so it must
        /// already be set when the constructor calls them.
        /// </summary>
        private StackLayout _layout;

        public DepartureFilterPage(List<Line> lines)
        {
            Title = I18n.Get("Title_DepartureFilter");
            var filter = DepartureLinePlatformFilter.Current;
            // Each section is added only when the config enables it, so with both options off the
            // page stays empty.
            if (AppConfig.Instance.Departures_EnableLineFilter)
            {
                AddHeader("DepartureFilterPage_Lines");
                foreach (var line in lines)
                    AddSwitch(line.Number + " " + line.DestinationText, filter.SelectedLines, DepartureLinePlatformFilter.GetLineKey(line));
            }
            if (AppConfig.Instance.Departures_EnablePlatformFilter)
            {
                AddHeader("DepartureFilterPage_Platforms");
                // The platforms come from the filter itself, not from the lines passed in.
                foreach (var platform in filter.Platforms)
                    AddSwitch(I18n.Get("Departures_Platform") + " " + platform, filter.SelectedPlatforms, platform);
            }
        }

        protected override View CreatePageLayout()
        {
            _layout = new StackLayout { Spacing = 0 };
            return new ScrollView { Content = _layout };
        }

        private void AddHeader(string key)
        {
            _layout.Children.Add(new Label { Text = I18n.Get(key), BackgroundColor = Color.LightGray, Padding = new Thickness(16, 8) });
        }

        private void AddSwitch(string text, HashSet<string> selected, string value)
        {
            // The switch starts in the state the set holds. The value also ends the automation id,
            // for example "DepartureFilterPage.Switch.3" for platform 3.
            var toggle = new Switch { IsToggled = selected.Contains(value), AutomationId = "DepartureFilterPage.Switch." + value };
            toggle.Toggled += (sender, e) =>
            {
                // HashSet Add and Remove ignore values that are already present or absent, so
                // repeated toggles keep the set consistent.
                if (e.Value) selected.Add(value);
                else selected.Remove(value);
            };
            var row = new Grid { Padding = new Thickness(16, 8) };
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            row.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            row.Children.Add(new Label { Text = text, VerticalOptions = LayoutOptions.Center }, 0, 0);
            row.Children.Add(toggle, 1, 0);
            var tap = new TapGestureRecognizer();
            // A tap anywhere on the row flips the switch, which fires Toggled and updates the set
            // the same way.
            tap.Tapped += (sender, e) => toggle.IsToggled = !toggle.IsToggled;
            row.GestureRecognizers.Add(tap);
            _layout.Children.Add(row);
        }
    }
}
