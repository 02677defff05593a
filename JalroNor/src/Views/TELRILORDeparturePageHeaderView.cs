/*
 * Builds the departure page header for one page type: a loading row, a header grid on the primary
 * color with the departure point and a stack of changed settings and filter controls, compact
 * summary labels with an edit button, and a filter bar. GetFilterLayout builds the filter bar once
 * and caches it in _filterWrapperGrid, so GetDepartureHeaderView and
 * GetFilterAndChangedSettingsView both place that same grid instance. The filter bar holds a
 * description, DepartureFilterLayout with a loading indicator in the same cell, and, when line or
 * platform filtering is configured, a tappable panel that opens DepartureFilterPage.
 * ChangedSettingsView is created in InitChangedSettingsView or GetDepartureHeaderView and must
 * exist before CreateSummaryLayoutViews reads its text. Every automation ID outside the filter bar
 * starts with the page type name, so each page type gets distinct IDs, while the filter bar IDs
 * use a fixed prefix.
 */
using Com.Evletro.Companion.Views;
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Util.Helpers;
using Xamarin.Forms;
using Evletro.Companion.Template.Page;
using System;

namespace JalroNor.Views
{
    public class TELRILORDeparturePageHeaderView : DeparturePageHeaderView
    {
        public TELRILORDeparturePageHeaderView(DeparturePageType departurePageType, bool enableDepartureFilterLayout) :
            base(departurePageType, enableDepartureFilterLayout)
        {
        }

        /// <summary>
        /// Builds a horizontal row of a 20-unit spinner and a localized loading text, both in the
        /// secondary text color. GetFilterLayout uses this row as the content of
        /// _activityIndicator, in the same grid cell as DepartureFilterLayout.
        /// </summary>
        protected override View GetAcitvityIndicatorView()
        {
            var activityIndicatorContent = new StackLayout
            {
                Orientation = StackOrientation.Horizontal
            };

            activityIndicatorContent.SetAutomationProperties(_departurePageType.ToString() + ".View.ActivityIndicatorView");

            // The spinner starts running and visible; showing or hiding it is done by toggling the
            // enclosing _activityIndicator container.
            var activityIndicator = new ActivityIndicator
            {
                IsRunning = true,
                IsVisible = true,
                HeightRequest = 20,
                WidthRequest = 20,
                Margin = EvletroThickness.Thickness(10, 5, 0, 5),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Color = (Color)Application.Current.Resources["SecondaryTextColor"]
            };

            activityIndicator.SetAutomationProperties(_departurePageType.ToString() + ".View.ActivityIndicator");

            var loadingLabel = new Label()
            {
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                TextColor = (Color)Application.Current.Resources["SecondaryTextColor"],
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start,
                Margin = EvletroThickness.Thickness(8, 0, 0, 0),
                Text = I18n.Get("DepartureMotFilter_Loading")
            };

            loadingLabel.SetAutomationProperties(_departurePageType.ToString() + ".Label.ActivityIndicator");

            activityIndicatorContent.Children.Add(activityIndicator);
            activityIndicatorContent.Children.Add(loadingLabel);

            return activityIndicatorContent;
        }


        /// <summary>
        /// Lays out five rows: 3-unit spacers at rows 0 and 2 and three equal star rows. The
        /// departure point goes in row 1 and the changed-settings and filter stack in row 3, and
        /// row 4 holds nothing.
        /// </summary>
        protected override View GetDepartureHeaderView()
        {
            var departureHeaderLayout = new Grid();
            departureHeaderLayout.BackgroundColor = (Color)Application.Current.Resources["PrimaryColor"];
            departureHeaderLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Absolute) });
            departureHeaderLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            departureHeaderLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(3, GridUnitType.Absolute) });
            departureHeaderLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            departureHeaderLayout.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(1, GridUnitType.Star) });
            departureHeaderLayout.Children.Add(GetDeparturePointView(), 0, 1);
            var changedSettingsFilterLayout = new StackLayout();

            // Assigning here replaces any instance made by InitChangedSettingsView; this one uses
            // an 18-unit outer margin instead of inner padding, and gets its own OnClick
            // subscription.
            ChangedSettingsView = new ChangedSettingsView
            {
                IgnoreEfaSettings = true,
                Margin = EvletroThickness.Thickness(18, 0, 18, 6),
                TextColor = (Color)Application.Current.Resources["PrimaryTextColor"],
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            ChangedSettingsView.SetAutomationProperties(_departurePageType.ToString() + ".View.ChangedSettings");

            ChangedSettingsView.OnClick += ChangedSettingsView_OnClick;
            changedSettingsFilterLayout.Children.Add(ChangedSettingsView);
            // GetFilterLayout returns its cached grid. The grid is added only when
            // DepartureFilterLayout is non-null, which GetFilterLayout sets on its enabled branch,
            // so a disabled filter contributes nothing to this stack.
            View departureFilterLayout = GetFilterLayout();

            if (DepartureFilterLayout != null)
            {
                changedSettingsFilterLayout.Children.Add(departureFilterLayout);
            }

            departureHeaderLayout.Children.Add(changedSettingsFilterLayout, 0, 3);
            return departureHeaderLayout;
        }

        /// <summary>
        /// Creates caption and value label pairs for origin, date and changed settings, plus the
        /// edit button. It only assigns fields and adds nothing to a layout, so where these views
        /// appear is decided elsewhere.
        /// </summary>
        protected override void CreateSummaryLayoutViews()
        {
            View dpView = GetDeparturePointView();

            // Captions use the toolbar element color and never wrap, so a long localized caption
            // stays on one line and leaves the remaining width to the bold value beside it.
            _departurePointLabel = new Label()
            {
                Text = I18n.Get("OriginLabel"),
                Margin = EvletroThickness.Thickness(12, 0, 6, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                TextColor = (Color)Application.Current.Resources["ToolbarElementColor"],
                LineBreakMode = LineBreakMode.NoWrap
            };
            _departurePointLabel.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
            _departurePointLabel.SetAutomationProperties(_departurePageType.ToString() + ".Label.Origin");

            // The origin value starts empty and shows on one line, truncated at the end when too
            // long.
            _departurePoint = new Label()
            {
                Text = "",
                Margin = EvletroThickness.Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)Application.Current.Resources["PrimaryTextColor"],
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation
            };

            _dateTimeLabel = new Label()
            {
                Text = I18n.Get("TripResultPage_DateTimeLabel"),
                Margin = EvletroThickness.Thickness(12, 0, 6, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                TextColor = (Color)Application.Current.Resources["ToolbarElementColor"],
                LineBreakMode = LineBreakMode.NoWrap
            };

            // Shows the current date as formatted when this method runs; nothing here refreshes it
            // later.
            _dateTime = new Label()
            {
                Text = DateTimeHelper.GetDateString(DateTimeHelper.Now()),
                Margin = EvletroThickness.Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)Application.Current.Resources["PrimaryTextColor"],
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation
            };

            // ChangedSettingsView must already exist, or this call throws a
            // NullReferenceException. The returned text fills the value label and decides whether
            // both changed-settings labels are shown.
            string changedSettingsString = ChangedSettingsView.GetChangedSettingsText(false, true);

            // Example: with a null or empty changedSettingsString, both this caption and the value
            // label below are hidden, leaving only the origin and date pairs.
            _changedSettingsLabel = new Label
            {
                Text = I18n.Get("ChangedSettings_LabelShort"),
                Margin = EvletroThickness.Thickness(12, 0, 6, 6),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                TextColor = (Color)Application.Current.Resources["ToolbarElementColor"],
                LineBreakMode = LineBreakMode.NoWrap,
                IsVisible = !string.IsNullOrEmpty(changedSettingsString)
            };

            _changedSettings = new Label
            {
                Text = changedSettingsString,
                Margin = EvletroThickness.Thickness(0, 0, 0, 6),
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                FontAttributes = FontAttributes.Bold,
                TextColor = (Color)Application.Current.Resources["PrimaryTextColor"],
                MaxLines = 1,
                LineBreakMode = LineBreakMode.TailTruncation,
                IsVisible = !string.IsNullOrEmpty(changedSettingsString)
            };


            // The 30-unit edit icon gets an accessibility name as well as an automation ID, so
            // screen readers announce the edit action.
            Image editImage = new Image()
            {
                WidthRequest = 30,
                HeightRequest = 30,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
                Source = ImageHelper.GetImageSource("toolbar_edit")
            };

            editImage.SetAutomationProperties(_departurePageType.ToString() + ".Image.DefaultLayout", I18n.Get("Accessibility_Edit"));

            // The tap recognizer is attached to this container rather than to the image, so
            // Edit_Tapped fires for taps anywhere on the container's content.
            _editContainer = new ContentView
            {
                Margin = EvletroThickness.Thickness(8, 0, 8, 0),
                VerticalOptions = LayoutOptions.Center,
                Content = editImage
            };

            var editTapGestureRecognizer = new TapGestureRecognizer();
            editTapGestureRecognizer.Tapped += Edit_Tapped;
            _editContainer.GestureRecognizers.Add(editTapGestureRecognizer);
        }

        /// <summary>
        /// Returns a new stack on each call. ChangedSettingsView is included only when
        /// addChangedSettings is true, and the cached filter grid follows under the same
        /// DepartureFilterLayout check as in GetDepartureHeaderView.
        /// </summary>
        protected override View GetFilterAndChangedSettingsView(bool addChangedSettings = true)
        {
            var filterLayout = new StackLayout();

            if (addChangedSettings)
            {
                filterLayout.Children.Add(ChangedSettingsView);
            }

            View departureFilterLayout = GetFilterLayout();

            if (DepartureFilterLayout != null)
            {
                filterLayout.Children.Add(departureFilterLayout);
            }

            return filterLayout;
        }

        /// <summary>
        /// Sets up the changed settings view with 12-unit inner padding and its automation ID, and
        /// subscribes ChangedSettingsView_OnClick to its OnClick.
        /// </summary>
        protected override void InitChangedSettingsView()
        {
            ChangedSettingsView = new ChangedSettingsView()
            {
                IgnoreEfaSettings = true,
                Padding = new Thickness(12, 0, 12, 6),
                TextColor = (Color)Application.Current.Resources["PrimaryTextColor"],
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            ChangedSettingsView.SetAutomationProperties(_departurePageType.ToString() + ".View.ChangedSettings");

            ChangedSettingsView.OnClick += ChangedSettingsView_OnClick;
        }

        /// <summary>
        /// Builds the filter bar on the first call and returns the cached _filterWrapperGrid on
        /// later calls, so _enableDepartureFilterLayout is read only once. When that flag is false,
        /// the cached result is an empty Grid.
        /// </summary>
        protected override View GetFilterLayout()
        {
            if (_filterWrapperGrid == null)
            {
                if (_enableDepartureFilterLayout)
                {
                    // Uses columns of 54 units for the description, the rest of the width for
                    // DepartureFilterLayout, and an auto-width third column added below only for
                    // the filter panel. The 4-unit bottom padding separates the white bar from the
                    // content beneath it.
                    _filterWrapperGrid = new Grid { Padding = new Thickness(0, 0, 0, 4) };

                    _filterWrapperGrid.BackgroundColor = Color.White;
                    _filterWrapperGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(54, GridUnitType.Absolute) });
                    _filterWrapperGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    _filterWrapperGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

                    var motFilterText = new Label
                    {
                        Style = Application.Current.Resources["LabelSmallStyle"] as Style,
                        TextColor = (Color)Application.Current.Resources["SecondaryTextColor"],
                        Margin = EvletroThickness.Thickness(12, 0, 0, 0),
                        HorizontalOptions = LayoutOptions.Start,
                        VerticalOptions = LayoutOptions.Center,
                        Text = I18n.Get("DeparturePageHeader_FilterLayout_Description")
                    };

                    motFilterText.SetAutomationProperties("DeparturePageHeaderView.FilterLayout.Label.Description");

                    // Holds the filter entries and wraps them onto extra lines when they exceed
                    // the star column's width.
                    DepartureFilterLayout = new WrapLayout
                    {
                        BackgroundColor = Color.Transparent,
                        Orientation = StackOrientation.Horizontal,
                        HorizontalOptions = LayoutOptions.FillAndExpand
                    };

                    DepartureFilterLayout.SetAutomationProperties("DeparturePageHeaderView.Layout.DepartureFilterLayout");

                    // The description's IsVisible follows DepartureFilterLayout.IsVisible, so
                    // hiding the filter layout also hides its description, with no separate update
                    // needed.
                    Binding binding = new Binding("IsVisible", BindingMode.Default, null, null, null, source: DepartureFilterLayout);
                    motFilterText.SetBinding(IsVisibleProperty, binding);

                    var departureMotFilterView = new StackLayout
                    {
                        Orientation = StackOrientation.Horizontal,
                        BackgroundColor = Color.Transparent,
                        Margin = EvletroThickness.Thickness(0, 0, 8, 0)
                    };

                    departureMotFilterView.SetAutomationProperties("DeparturePageHeaderView.FilterLayout.StackLayout.LineFilterPanel");

                    var filterImageView = new Image
                    {
                        Source = ImageHelper.GetImageSource("toolbar_filter", true),
                        VerticalOptions = LayoutOptions.Center,
                        HeightRequest = 30,
                        WidthRequest = 30,
                        Margin = EvletroThickness.Thickness(4, 0, 0, 0),
                    };

                    filterImageView.SetAutomationProperties("DeparturePageHeaderView.FilterLayout.Image.Filter");

                    departureMotFilterView.Children.Add(filterImageView);
                    // Sits in column 1, row 0, the same cell as DepartureFilterLayout and added
                    // after it, so the loading row is drawn over the filter entries while both are
                    // visible.
                    _activityIndicator = new ContentView
                    {
                        Content = GetAcitvityIndicatorView()
                    };

                    _filterWrapperGrid.Children.Add(motFilterText, 0, 0);
                    _filterWrapperGrid.Children.Add(DepartureFilterLayout, 1, 0);
                    _filterWrapperGrid.Children.Add(_activityIndicator, 1, 0);

                    // Without a mot filter, both views in that cell are hidden, and through the
                    // binding the description is hidden too.
                    if (!HasDepartureMotFilter())
                    {
                        DepartureFilterLayout.IsVisible = false;
                        _activityIndicator.IsVisible = false;
                    }

                    // Only with line or platform filtering enabled are the auto column and the
                    // tappable panel with the filter icon added to the grid.
                    if (AppConfig.Instance.Departures_EnableLineFilter || AppConfig.Instance.Departures_EnablePlatformFilter)
                    {
                        _filterWrapperGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
                        var lineFilterTapRecognizer = new TapGestureRecognizer();
                        // The lambda reads LinesList when the tap happens, so the pushed page gets
                        // the list as it is at that moment, not as it was when the bar was built.
                        lineFilterTapRecognizer.Tapped += async (object sender, EventArgs e) => await Navigation.PushAsync(new DepartureFilterPage(LinesList));

                        departureMotFilterView.GestureRecognizers.Add(lineFilterTapRecognizer);
                        departureMotFilterView.SetValue(AutomationProperties.IsInAccessibleTreeProperty, true);
                        // Reuses the automation ID set earlier, now with a localized accessibility
                        // name, after putting the panel into the accessibility tree.
                        departureMotFilterView.SetAutomationProperties("DeparturePageHeaderView.FilterLayout.StackLayout.LineFilterPanel", I18n.Get("Accessibility_Page_DepartureFilter"));
                        _filterWrapperGrid.Children.Add(departureMotFilterView, 2, 0);
                    }
                }
                else
                {
                    // empty layout without any actions
                    _filterWrapperGrid = new Grid();
                }
            }

            return _filterWrapperGrid;
        }
    }
}
