/*
 * Builds the info center screen: a tab header, separators, an add-rule row, and a list bound to
 * the controller's view model. The constructor creates the controller with the page as its
 * listener and uses the controller's InfoCenterMainViewModel as the BindingContext, so every
 * binding here resolves against it. A tab tap runs HeaderView.OnModeClicked and then the page's
 * ChangeMode, which moves the underline and passes the mode to the controller. Each time the page
 * appears it shows the waiting indicator and refreshes the push collections. Snackbar commands
 * coming back from the controller are shown with SetSnackbar.
 */
using System;
using Xamarin.Forms;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using static Com.Evletro.InfoCenter.PageControllers.InfoCenterPageController;
using Com.Evletro.InfoCenter.Views;
using Com.Evletro.InfoCenter.PageControllers;
using Com.Evletro.Common.Util.Helpers;

namespace Com.Evletro.InfoCenter.Pages
{
    public class InfoCenterPage : EvletroAnchorPage, PageControllerListener
    {

        /// <summary>
        /// Only assigned in CreatePageLayout, so that method must have run before InitContent uses
        /// this grid.
        /// </summary>
        private Grid _rootLayout;
        private HeaderView _headerView;
        private ListView _listView;
        

        public InfoCenterPageController InfoCenterPageController { private set; get; }

        public InfoCenterPage() : base()
        {
            // The controller must exist before InitContent, because InitContent ends with
            // ChangeMode, which calls into the controller.
            InfoCenterPageController = InfoCenterPageController.CreateInstance(this);
            BindingContext = InfoCenterPageController.InfoCenterMainViewModel;
           
            InitContent();
        }

        protected override View CreatePageLayout()
        {
            Title = I18n.Get("Title_InfoCenter");

            _rootLayout = new Grid
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            _rootLayout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            // Rows 0 to 4 hold the header, a separator, the add-rule row, another separator, and
            // the list together with its error label; the star row 5 takes the remaining height.
            _rootLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _rootLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _rootLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _rootLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _rootLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _rootLayout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });

            return _rootLayout;
        }

        /// <summary>
        /// Tab bar with one equal-width column per enabled tab, where an underline marks the
        /// selected mode.
        /// </summary>
        private class HeaderView : ContentView
        {

            /// <summary>
            /// Set by the page. A tap only invokes this callback, so the underline moves only when
            /// ChangeMode is called back.
            /// </summary>
            public Action<InfoCenterListMode> OnModeClicked;

            readonly View _underlineLines, _underlineConnections, _underlineTrips, _underlineStops;
            
            public HeaderView()
            {
                object colorAnchor;
                // Falls back to white for the underline and black for the text when the app
                // resources lack these keys.
                if (!Application.Current.Resources.TryGetValue("PrimaryColor", out colorAnchor))
                {
                    colorAnchor = Color.White;
                }

                object colorText;
                if (!Application.Current.Resources.TryGetValue("ContentTextColor", out colorText))
                {
                    colorText = Color.Black;
                }

                // Height 3 with a top margin of -3 pulls each underline up over the bottom padding
                // of its label.
                _underlineLines = new BoxView
                {
                    HorizontalOptions = LayoutOptions.Fill,
                    BackgroundColor = (Color)colorAnchor,
                    HeightRequest = 3,
                    Margin = new Thickness(0, -3, 0, 0)
                };
                _underlineConnections = new BoxView
                {
                    HorizontalOptions = LayoutOptions.Fill,
                    BackgroundColor = (Color)colorAnchor,
                    HeightRequest = 3,
                    Margin = new Thickness(0, -3, 0, 0)
                };
                _underlineTrips = new BoxView
                {
                    HorizontalOptions = LayoutOptions.Fill,
                    BackgroundColor = (Color)colorAnchor,
                    HeightRequest = 3,
                    Margin = new Thickness(0, -3, 0, 0)
                };
                _underlineStops = new BoxView
                {
                    HorizontalOptions = LayoutOptions.Fill,
                    BackgroundColor = (Color)colorAnchor,
                    HeightRequest = 3,
                    Margin = new Thickness(0, -3, 0, 0)
                };

                // A single row; columns are added below only for enabled tabs.
                Grid headerBar = new Grid();
                headerBar.RowDefinitions.Add(new RowDefinition() { Height = GridLength.Auto });

                var linesHeaderEntry = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                linesHeaderEntry.Children.Add(GetHeaderEntryView(I18n.Get("InfoCenter_LinesTab"), (Color)colorText, InfoCenterListMode.Lines));
                linesHeaderEntry.Children.Add(_underlineLines);
                var connectionsHeaderEntry = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                connectionsHeaderEntry.Children.Add(GetHeaderEntryView(I18n.Get("InfoCenter_ConnectionsTab"), (Color)colorText, InfoCenterListMode.Connections));
                connectionsHeaderEntry.Children.Add(_underlineConnections);
                var tripsHeaderEntry = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                tripsHeaderEntry.Children.Add(GetHeaderEntryView(I18n.Get("InfoCenter_TripsTab"), (Color)colorText, InfoCenterListMode.Trips));
                tripsHeaderEntry.Children.Add(_underlineTrips);
                var stopsHeaderEntry = new StackLayout
                {
                    Orientation = StackOrientation.Vertical,
                    HorizontalOptions = LayoutOptions.FillAndExpand
                };
                stopsHeaderEntry.Children.Add(GetHeaderEntryView(I18n.Get("InfoCenter_StopsTab"), (Color)colorText, InfoCenterListMode.Stops));
                stopsHeaderEntry.Children.Add(_underlineStops);

                // The index counts only the tabs that were added, so the columns pack left without
                // gaps: with Lines hidden, Connections sits in column 0.
                int index = 0;
                if (InfoCenterController.Instance.InfoCenterConfig.ShowLinesTab)
                {
                    headerBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    headerBar.Children.Add(linesHeaderEntry, index, 0);
                    index++;
                }
                if (InfoCenterController.Instance.InfoCenterConfig.ShowConnectionTab)
                {
                    headerBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    headerBar.Children.Add(connectionsHeaderEntry, index, 0);
                    index++;
                }
                if (InfoCenterController.Instance.InfoCenterConfig.ShowTripsTab)
                {
                    headerBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    headerBar.Children.Add(tripsHeaderEntry, index, 0);
                    index++;
                }
                if (InfoCenterController.Instance.InfoCenterConfig.ShowStopsTab)
                {
                    headerBar.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    headerBar.Children.Add(stopsHeaderEntry, index, 0);
                    index++;
                }
                
                Content = headerBar;
            }

            /// <summary>
            /// Wraps the label in a padded container and attaches the tap to it, so the padding
            /// also responds to taps.
            /// </summary>
            private View GetHeaderEntryView(string labelText, Color textColor, InfoCenterListMode mode)
            {
                var container = new ContentView
                {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Padding = new Thickness(2, 10)
                };
                var label = new Label
                {
                    FontSize = 16,
                    TextColor = textColor,
                    Text = labelText,
                    HorizontalOptions = LayoutOptions.Center,
                    LineBreakMode = LineBreakMode.TailTruncation
                };

                container.Content = label;
                var tapGesture = new TapGestureRecognizer();
                // Each tab's closure captures its own mode, so a tap reports that tab's mode.
                tapGesture.Tapped += (s, e) =>
                {
                    InternalChangeMode(mode);
                };
                container.GestureRecognizers.Add(tapGesture);
                return container;
            }

            private void InternalChangeMode(InfoCenterListMode mode) => 
                OnModeClicked?.Invoke(mode);
            
            /// <summary>
            /// Exactly one underline is visible after this call; for a hidden tab, its underline
            /// turns on but stays off screen.
            /// </summary>
            public void ChangeMode(InfoCenterListMode mode)
            {
                _underlineLines.IsVisible = mode == InfoCenterListMode.Lines;
                _underlineConnections.IsVisible = mode == InfoCenterListMode.Connections;
                _underlineTrips.IsVisible = mode == InfoCenterListMode.Trips;
                _underlineStops.IsVisible = mode == InfoCenterListMode.Stops;
            }
        }

        /// <summary>
        /// Clearing first stops a second call from stacking duplicate children into the same grid
        /// cells.
        /// </summary>
        protected virtual void InitContent()
        {
            _rootLayout.Children.Clear();

            _headerView = new HeaderView
            {
                OnModeClicked = mode => {
                    ChangeMode(mode);
                }
            };

            // Scrolling and pull-to-refresh are off, and the InfoCenterListViewTemplateSelector
            // picks the item template for each row.
            _listView = new EvletroListView(ListViewCachingStrategy.RetainElement)
            {
                HasUnevenRows = true,
                IsGroupingEnabled = false,
                IsPullToRefreshEnabled = false,
                IsScrollEnabled = false,
                ItemTemplate = new InfoCenterListViewTemplateSelector(),
                Style = Application.Current.Resources["ListViewStyle"] as Style
            };
            // The list follows the view model's CurrentInfoCenterList, so a mode change in the
            // view model swaps the shown items.
            _listView.SetBinding(ListView.ItemsSourceProperty, "CurrentInfoCenterList");
            
            var errorMessage = new Label
            {
                Text = I18n.Get("InfoCenter_Error_NoSubsciptions"),
                HorizontalOptions = LayoutOptions.Center,
                Margin = new Thickness(5, 20)
            };
            // The view model decides through ErrorMessageVisibility when the no-subscriptions text
            // shows.
            errorMessage.SetBinding(Label.IsVisibleProperty, "ErrorMessageVisibility");

            _rootLayout.Children.Add(_headerView, 0, 0);
            _rootLayout.Children.Add(GetSeparator(), 0, 1);
            _rootLayout.Children.Add(GetAddNewRuleView(), 0, 2);
            _rootLayout.Children.Add(GetSeparator(), 0, 3);
            _rootLayout.Children.Add(_listView, 0, 4);
            // The error label shares row 4 with the list and is drawn on top of it.
            _rootLayout.Children.Add(errorMessage, 0, 4);

            // Applies the configured default mode at build time, so the underline and the
            // controller start on the same tab.
            ChangeMode(InfoCenterController.Instance.InfoCenterConfig.DefaultInfoCenterListMode);
        }

        private View GetSeparator()
        {
            return new BoxView
            {
                HeightRequest = 1,
                BackgroundColor = Color.LightGray
            };
        }

        private void ChangeMode(InfoCenterListMode newMode)
        {
            // Updates the header first and then the controller, so the underline follows the tap
            // even while the list reloads.
            _headerView.ChangeMode(newMode);
            InfoCenterPageController.ChangeMode(newMode);
        }

        private View GetAddNewRuleView()
        {
            var layout = new Grid
            {
                Padding = new Thickness(16, 16, 16, 16),
            };
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var tapGesture = new TapGestureRecognizer();
            // The whole padded row is the tap target, and it runs the view model's
            // AddNewRuleCommand.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, "AddNewRuleCommand");
            layout.GestureRecognizers.Add(tapGesture);

            var image = new Image
            {
                HeightRequest = 20,
                WidthRequest = 20,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = ImageHelper.GetImageSource("notification_add", true)
            };

            var label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                Text = I18n.Get("NotificationPage_Add_New_Rule"),
                Margin = EvletroThickness.Thickness(left: 16)
            };
            // Whenever this binding resolves, its value replaces the localized text set above.
            label.SetBinding(Label.TextProperty, "AddNewRuleButtonText");

            layout.Children.Add(image, 0, 0);
            layout.Children.Add(label, 1, 0);

            return layout;
        }

        /// <summary>
        /// Only snackbar commands are handled; the duration is LENGTH_LONG unless the command
        /// carries a DURATION parameter.
        /// </summary>
        public void OnCommandTriggered(PageController source, EvletroCommand cmd)
        {
            if (cmd.CommandAction.Equals(EvletroCommandAction.SHOW_SNACKBAR))
            {
                var message = (string)cmd.GetParameter(EvletroCommandParameter.MESSAGE);
                EvletroSnackbar.SnackbarDuration snackbarDuration = EvletroSnackbar.SnackbarDuration.LENGTH_LONG;
                if(cmd.HasParameter(EvletroCommandParameter.DURATION))
                {
                    snackbarDuration = (EvletroSnackbar.SnackbarDuration)cmd.GetParameter(EvletroCommandParameter.DURATION);
                }

                SetSnackbar(message, snackbarDuration);
            }
        }

        protected override void OnAppearing()
        {
            // Shows the waiting indicator before the refresh starts, and repeats both on every
            // appearance, not only the first.
            ShowPleaseWait();
            InfoCenterPageController.InfoCenterMainViewModel.RefreshPushCollections();
            base.OnAppearing();
        }
    }
}
