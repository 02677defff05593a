// Stand-in for a phone's screen: prints the page the app shows as text and takes typed lines
// (a tap on a text or automation id, typing into a field, a row's context action, the sidebar,
// back, quit). No renderer: cells and views are created from the app's own templates and read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Text
{
    public class TextScreen
    {
        class Target
        {
            public Element Element;
            public string Text;
            public ListView List;
            public int Row = -1;
            public Cell Cell;
        }

        class Dialog
        {
            public string Text;
            public string[] Buttons;
            public Action<string> Answer;
        }

        readonly Application _app;
        readonly List<Target> _targets = new List<Target>();
        Dialog _dialog;
        Page _shown;

        public TextScreen(Application app)
        {
            _app = app;
            // Page.DisplayAlert publishes this message so the platform can show a native dialog.
            // Here the alert is only kept as _dialog, printed by Render and answered by Tap. An
            // alert that arrives before the previous one is answered replaces it, and the earlier
            // one's Answer is never called.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, args) => _dialog = new Dialog
            {
                Text = args.Title + ": " + args.Message,
                Buttons = new[] { args.Accept, args.Cancel }.Where(b => b != null).ToArray(),
                Answer = b => args.SetResult(b == args.Accept),
            });
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, "Xamarin.ShowActionSheet", (page, args) => _dialog = new Dialog
            {
                Text = args.Title,
                Buttons = (args.Buttons ?? Enumerable.Empty<string>()).Concat(new[] { args.Destruction, args.Cancel }).Where(b => b != null).ToArray(),
                Answer = args.SetResult,
            });
        }

        /// <summary>The page on screen: the top modal page, else the main page's visible page.</summary>
        public Page CurrentPage
        {
            get
            {
                var modal = _app.MainPage?.Navigation.ModalStack.LastOrDefault();
                return Visible(modal ?? _app.MainPage);
            }
        }

        static Page Visible(Page page)
        {
            switch (page)
            {
                case FlyoutPage flyout: return flyout.IsPresented ? flyout.Flyout : Visible(flyout.Detail);
                case NavigationPage navigation: return Visible(navigation.CurrentPage);
                default: return page;
            }
        }

        /// <summary>The page a renderer would show (behind an open sidebar too); it gets Appearing and Disappearing.</summary>
        static Page Shown(Page page) => page is FlyoutPage flyout ? Shown(flyout.Detail) : page is NavigationPage navigation ? Shown(navigation.CurrentPage) : page;

        /// <summary>The current screen as text; also remembers what can be tapped.</summary>
        public string Render()
        {
            // A renderer raises Appearing and Disappearing as pages are attached and removed. This
            // screen raises them only when Render finds that a different page is shown, so a page
            // pushed and popped between two renders gets neither event.
            MainThread.Drain(50, 2000);
            var shown = Shown(_app.MainPage?.Navigation.ModalStack.LastOrDefault() ?? _app.MainPage);
            if (shown != _shown)
            {
                (_shown as IPageController)?.SendDisappearing();
                _shown = shown;
                (shown as IPageController)?.SendAppearing();
                MainThread.Drain(50, 2000);
            }
            _targets.Clear();
            var sb = new StringBuilder();
            if (_dialog != null)
                sb.AppendLine("!! " + _dialog.Text + "  " + string.Join("  ", _dialog.Buttons.Select(b => "[" + b + "]")));
            var page = CurrentPage;
            if (page == null)
                return sb.Append("(no page)").ToString();
            page.IsPlatformEnabled = true;
            sb.AppendLine("== " + page.Title + " ==");
            if (page.ToolbarItems.Count > 0)
            {
                sb.AppendLine("toolbar: " + string.Join(" | ", page.ToolbarItems.Select(t => "[" + Name(t.Text, t.AutomationId) + "]")));
                foreach (var item in page.ToolbarItems)
                    _targets.Add(new Target { Element = item, Text = Name(item.Text, item.AutomationId) });
            }
            if (page is TabbedPage tabbed)
            {
                sb.AppendLine("tabs: " + string.Join(" | ", tabbed.Children.Select(c => (c == tabbed.CurrentPage ? "*" : "") + c.Title)));
                foreach (var child in tabbed.Children)
                    _targets.Add(new Target { Element = child, Text = child.Title });
                page = tabbed.CurrentPage;
            }
            if (page is ContentPage content)
                Write(sb, content.Content, 0, null);
            return sb.ToString().TrimEnd();
        }

        static string Name(string text, string automationId) => string.IsNullOrEmpty(text) ? automationId : text;

        void Write(StringBuilder sb, View view, int depth, Target row)
        {
            if (view == null || !view.IsVisible)
                return;
            string pad = new string(' ', depth * 2);
            Target Add(string text)
            {
                var t = new Target { Element = view, Text = text, List = row?.List, Row = row?.Row ?? -1, Cell = row?.Cell };
                _targets.Add(t);
                return t;
            }
            bool tappable = view.GestureRecognizers.OfType<TapGestureRecognizer>().Any();
            switch (view)
            {
                case Label label:
                    var text = label.FormattedText?.ToString() ?? label.Text;
                    if (!string.IsNullOrEmpty(text))
                    {
                        Add(text);
                        sb.AppendLine(pad + (tappable ? "[" + text + "]" : text));
                    }
                    return;
                case Button button:
                    Add(Name(button.Text, button.AutomationId));
                    sb.AppendLine(pad + "[" + Name(button.Text, button.AutomationId) + "]" + (button.IsEnabled ? "" : " (disabled)"));
                    return;
                case Entry entry:
                    Add(Name(entry.Placeholder, entry.AutomationId));
                    sb.AppendLine(pad + "<" + Name(entry.Placeholder, entry.AutomationId) + ": " + entry.Text + ">");
                    return;
                case SearchBar search:
                    Add(Name(search.Placeholder, search.AutomationId));
                    sb.AppendLine(pad + "<" + Name(search.Placeholder, search.AutomationId) + ": " + search.Text + ">");
                    return;
                case Switch toggle:
                    Add(toggle.AutomationId);
                    sb.AppendLine(pad + (toggle.IsToggled ? "(on) " : "(off) ") + toggle.AutomationId);
                    return;
                case TimePicker time:
                    var timeName = time.AutomationId ?? (time.Parent as Layout<View>)?.Children.TakeWhile(c => c != time).OfType<Label>().LastOrDefault()?.Text;
                    Add(timeName);
                    sb.AppendLine(pad + "<" + timeName + ": " + time.Time.ToString(@"hh\:mm") + ">");
                    return;
                case DatePicker date:
                    Add(date.AutomationId);
                    sb.AppendLine(pad + "<" + date.AutomationId + ": " + date.Date.ToString("yyyy-MM-dd") + ">");
                    return;
                case Picker picker:
                    Add(Name(picker.Title, picker.AutomationId));
                    sb.AppendLine(pad + "<" + Name(picker.Title, picker.AutomationId) + ": " + picker.SelectedItem + ">");
                    return;
                case ActivityIndicator _:
                case BoxView _:
                    return;
                case Image image:
                    if (tappable || !string.IsNullOrEmpty(image.AutomationId))
                    {
                        Add(image.AutomationId ?? "image");
                        string file = (image.Source as FileImageSource)?.File;
                        sb.AppendLine(pad + "[" + (image.AutomationId ?? "image") + "]" + (file != null ? " " + file : ""));
                    }
                    return;
                case ListView list:
                    WriteList(sb, list, depth);
                    return;
            }
            if (tappable || !string.IsNullOrEmpty(view.AutomationId))
                Add(view.AutomationId);
            foreach (var child in Children(view))
                Write(sb, child, depth, row);
        }

        static IEnumerable<View> Children(View view)
        {
            switch (view)
            {
                case ScrollView scroll: return new[] { scroll.Content };
                case ContentView contentView: return new[] { contentView.Content };
                case Layout<View> layout: return layout.Children;
                default: return ((IElementController)view).LogicalChildren.OfType<View>();
            }
        }

        void WriteList(StringBuilder sb, ListView list, int depth)
        {
            if (list.Header is View header)
                Write(sb, header, depth, null);
            int index = 0;
            foreach (var item in Items(list))
            {
                var cell = CreateCell(list, item);
                var row = new Target { Element = cell, List = list, Row = index, Cell = cell };
                var rowText = new StringBuilder();
                if (cell is ViewCell viewCell)
                    Write(rowText, viewCell.View, 0, row);
                else if (cell is TextCell textCell)
                    rowText.Append(textCell.Text + (string.IsNullOrEmpty(textCell.Detail) ? "" : " · " + textCell.Detail));
                else
                    rowText.Append(item);
                var lines = rowText.ToString().Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0).ToList();
                row.Text = string.Join(" | ", lines);
                _targets.Add(row);
                var actions = cell.ContextActions.Count > 0 ? "  {" + string.Join(", ", cell.ContextActions.Select(a => a.Text)) + "}" : "";
                sb.AppendLine(new string(' ', depth * 2) + "- " + row.Text + actions);
                index++;
            }
            if (list.Footer is View footer)
                Write(sb, footer, depth, null);
        }

        static IEnumerable<object> Items(ListView list)
        {
            var items = list.ItemsSource?.Cast<object>() ?? Enumerable.Empty<object>();
            return list.IsGroupingEnabled ? items.SelectMany(g => ((IEnumerable)g).Cast<object>()) : items;
        }

        static Cell CreateCell(ListView list, object item)
        {
            // A native ListView creates cells as rows scroll into view and reuses them. Here each
            // row's cell is built afresh from the template on every Render and dropped at the next
            // one, so any state set on a cell apart from its bound item is lost between renders.
            var template = list.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, list) : list.ItemTemplate;
            var cell = template?.CreateContent() as Cell ?? new TextCell { Text = item?.ToString() };
            cell.BindingContext = item;
            cell.Parent = list;
            return cell;
        }

        Target Find(string name, bool field = false)
        {
            Render();
            var targets = _targets.Where(t => !field || !(t.Element is Label)).ToList();
            return targets.FirstOrDefault(t => string.Equals(t.Element.AutomationId, name, StringComparison.OrdinalIgnoreCase))
                ?? targets.FirstOrDefault(t => string.Equals(t.Text, name, StringComparison.OrdinalIgnoreCase))
                ?? targets.FirstOrDefault(t => t.Text != null && t.Text.IndexOf(name, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        /// <summary>Taps what shows the text or automation id; false when nothing matches.</summary>
        public bool Tap(string name)
        {
            if (_dialog != null && _dialog.Buttons.Contains(name))
            {
                var dialog = _dialog;
                _dialog = null;
                dialog.Answer(name);
                MainThread.Drain();
                return true;
            }
            var target = Find(name);
            if (target == null)
                return false;
            switch (target.Element)
            {
                case ToolbarItem item: ((IMenuItemController)item).Activate(); break;
                case Page tab when tab.Parent is TabbedPage tabbed: tabbed.CurrentPage = tab; break;
                case Button button: ((IButtonController)button).SendClicked(); break;
                case Switch toggle: toggle.IsToggled = !toggle.IsToggled; break;
                default:
                    if (!TapGesture(target.Element as View) && target.List != null)
                        target.List.NotifyRowTapped(target.Row, target.Cell);
                    break;
            }
            MainThread.Drain();
            return true;
        }

        static bool TapGesture(View view)
        {
            for (var element = view; element != null; element = element.Parent as View)
            {
                var gesture = element.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                if (gesture != null)
                {
                    typeof(TapGestureRecognizer).GetMethod("SendTapped", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(gesture, new object[] { element });
                    return true;
                }
                if (element.Parent is ViewCell)
                    return false;
            }
            return false;
        }

        /// <summary>Types into a field (entry, search bar, time or date picker, picker).</summary>
        public bool Type(string name, string text)
        {
            var target = Find(name, true);
            switch (target?.Element)
            {
                case Entry entry: entry.Text = text; ((IEntryController)entry).SendCompleted(); break;
                case SearchBar search: search.Text = text; ((ISearchBarController)search).OnSearchButtonPressed(); break;
                case TimePicker time: time.Time = TimeSpan.Parse(text); break;
                case DatePicker date: date.Date = DateTime.Parse(text); break;
                case Picker picker:
                    var items = picker.ItemsSource?.Cast<object>().Select(i => i?.ToString()).ToList() ?? picker.Items.ToList();
                    int index = items.FindIndex(i => string.Equals(i, text, StringComparison.OrdinalIgnoreCase));
                    if (index < 0)
                        return false;
                    picker.SelectedIndex = index;
                    break;
                default: return false;
            }
            MainThread.Drain();
            return true;
        }

        /// <summary>Runs the context action named action of the row that shows rowText.</summary>
        public bool ContextAction(string action, string rowText)
        {
            var row = Find(rowText);
            var item = row?.Cell?.ContextActions.FirstOrDefault(a => string.Equals(a.Text, action, StringComparison.OrdinalIgnoreCase));
            if (item == null)
                return false;
            ((IMenuItemController)item).Activate();
            MainThread.Drain();
            return true;
        }

        /// <summary>Opens the sidebar of a flyout main page.</summary>
        public bool Menu()
        {
            if (!(_app.MainPage is FlyoutPage flyout))
                return false;
            flyout.IsPresented = true;
            return true;
        }

        /// <summary>The back button.</summary>
        public void Back()
        {
            if (_dialog != null)
                _dialog = null;
            else if (_app.MainPage is FlyoutPage flyout && flyout.IsPresented)
                flyout.IsPresented = false;
            else if (_app.MainPage?.Navigation.ModalStack.Count > 0)
                _app.MainPage.Navigation.PopModalAsync();
            else
                _app.MainPage?.SendBackButtonPressed();
            MainThread.Drain();
        }

        public const string Help = "commands: tap <text or id> | type <field> = <text> | action <action> @ <row> | menu | back | show | help | quit";

        /// <summary>Prints the screen, then reads and runs one line at a time until quit or the end of input.</summary>
        public void Run(TextReader input, TextWriter output)
        {
            output.WriteLine(Render());
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0) continue;
                output.WriteLine("> " + line);
                var space = line.IndexOf(' ');
                var verb = space < 0 ? line : line.Substring(0, space);
                var rest = space < 0 ? "" : line.Substring(space + 1).Trim();
                bool ok = true;
                try
                {
                    switch (verb.ToLowerInvariant())
                    {
                        case "quit": case "exit": return;
                        case "help": output.WriteLine(Help); continue;
                        case "show": break;
                        case "menu": ok = Menu(); break;
                        case "back": Back(); break;
                        case "tap": ok = Tap(rest); break;
                        case "type":
                            var eq = rest.IndexOf('=');
                            ok = eq > 0 && Type(rest.Substring(0, eq).Trim(), rest.Substring(eq + 1).Trim());
                            break;
                        case "action":
                            var at = rest.IndexOf('@');
                            ok = at > 0 && ContextAction(rest.Substring(0, at).Trim(), rest.Substring(at + 1).Trim());
                            break;
                        default: ok = Tap(line); break;
                    }
                }
                catch (Exception e)
                {
                    output.WriteLine("error: " + (e.InnerException ?? e).Message);
                }
                if (!ok)
                    output.WriteLine("(nothing matches: " + line + "; " + Help + ")");
                output.WriteLine(Render());
            }
        }
    }
}
