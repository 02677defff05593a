/*
 * Builds a scrollable Xamarin.Forms form whose controls are all bound to the view model owned by
 * an InfoCenterDetailPageController that this page creates and listens to. Each constructor
 * creates the controller for the given list mode, copies any preselected trip, stops or line into
 * the view model, and ends with Init. The layout stacks four sections: two tappable selection
 * rows, a day list, a from/to time pair and a save button. When the page is shown, values stored
 * in GlobalDataManager are copied into the view model. Snackbar commands raised by the controller
 * come back through OnCommandTriggered.
 */
using Com.Evletro.Common.DataAccess;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Helper;
using Com.Evletro.Common.Efa.Views;
using Com.Evletro.Common.Efa.Views.Listviews;
using Com.Evletro.Common.Efa.Views.Pickers;
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Listviews;
using Com.Evletro.Common.Views.Listviews.Cells;
using Com.Evletro.InfoCenter.PageControllers;
using Com.Evletro.Resources;
using Com.Evletro.Common.Views.Effects;

using Xamarin.Forms;

using Com.Evletro.Common.Views.Cells;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Page.Svc;
using Com.Evletro.Companion.Controller.Page;
using Com.Evletro.Common.Analytics.Tracking.Svc;
using Com.Evletro.Common.Analytics.Tracking.Bases;
using Com.Evletro.Common.Analytics.Tracking.App;

namespace Com.Evletro.InfoCenter.Pages
{
    public class InfoCenterDetailPage : EvletroAnchorPage, PageControllerListener
    {
        /// <summary>
        /// Created once per page instance by the constructors; its mainViewModel is the
        /// BindingContext for every binding path used in the layout methods.
        /// </summary>
        private InfoCenterDetailPageController _pageController;
        /// <summary>
        /// Base spacing in device-independent units, shared by section bottom padding, time-row
        /// side padding and GetGeneralPadding.
        /// </summary>
        private int _defaultPadding = 20;

        /// <summary>
        /// The page passes itself to CreateInstance as the listener, which is how
        /// OnCommandTriggered receives the controller's commands. A null trip leaves SelectedTrip
        /// as the controller set it. Here the trip is assigned before BindingContext is set, while
        /// the other constructors set BindingContext first.
        /// </summary>
        public InfoCenterDetailPage(InfoCenterPageController.InfoCenterListMode mode, Trip trip)
        {
            _pageController = InfoCenterDetailPageController.CreateInstance(this, mode);

            if(trip != null)
            {
                _pageController.mainViewModel.SelectedTrip = trip;
            }

            BindingContext = _pageController.mainViewModel;
            Init();
        }

        /// <summary>
        /// Origin and destination are applied independently, so either may be given alone. Because
        /// every overload takes a reference type second, a call passing an untyped null second
        /// argument matches several overloads and needs a typed value to compile.
        /// </summary>
        public InfoCenterDetailPage(InfoCenterPageController.InfoCenterListMode mode, Odv origin = null, Odv destination = null)
        {
            _pageController = InfoCenterDetailPageController.CreateInstance(this, mode);
            BindingContext = _pageController.mainViewModel;

            if (origin != null)
            {
                _pageController.mainViewModel.SelectedOriginStop = origin;
            }

            if (destination != null)
            {
                _pageController.mainViewModel.SelectedDestinationStop = destination;
            }

            Init();
            
        }

        /// <summary>
        /// A null line leaves SelectedLine untouched.
        /// </summary>
        public InfoCenterDetailPage(InfoCenterPageController.InfoCenterListMode mode, Line line = null)
        {
            _pageController = InfoCenterDetailPageController.CreateInstance(this, mode);
            BindingContext = _pageController.mainViewModel;

            if (line != null)
            {
                _pageController.mainViewModel.SelectedLine = line;
            }
            
            Init();
            
        }

        /// <summary>
        /// Chosen for a call with only a mode, since an exact one-argument match is preferred over
        /// overloads that fill optional parameters.
        /// </summary>
        public InfoCenterDetailPage(InfoCenterPageController.InfoCenterListMode mode)
        {
            _pageController = InfoCenterDetailPageController.CreateInstance(this, mode);
            BindingContext = _pageController.mainViewModel;

            Init();
        }

        /// <summary>
        /// Shared tail of every constructor; the analytics name is stored in the inherited
        /// _analyticsPageName field.
        /// </summary>
        private void Init()
        {
            Title = I18n.Get("Title_InfoCenterDetailPage");
            _analyticsPageName = "InfoCenterDetailPage";
            BackgroundColor = Color.White;
        }

        /// <summary>
        /// Sections are added top to bottom in this order; the ScrollView lets the form scroll when
        /// the stacked sections are taller than the screen.
        /// </summary>
        protected override View CreatePageLayout()
        {
            ScrollView scrollView = new ScrollView();

            StackLayout stackLayout = new StackLayout();

            stackLayout.Children.Add(GetSelectionView());
            stackLayout.Children.Add(GetDaySelectionView());
            stackLayout.Children.Add(GetTimeSelectionView());
            stackLayout.Children.Add(GetSaveButton());

            scrollView.Content = stackLayout;

            return scrollView;
        }

        /// <summary>
        /// Returns a header whose text comes from the view model, followed by two grids with the
        /// same shape: an Auto label column and a star column that takes the remaining width. The
        /// text, visibility, shown view and tap command of each row all come from view model
        /// properties.
        /// </summary>
        private View GetSelectionView()
        {
            StackLayout stackLayout = new StackLayout();

            Grid firstGrid = new Grid();
            

            firstGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            firstGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            firstGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto }); //For Label
            firstGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); //For Infocenter Element

            Label firstLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                Margin = GetGeneralPadding(),
                HorizontalOptions = LayoutOptions.Start
            };

            // Label text is bound rather than fixed, so the view model decides the caption for the
            // current mode.
            firstLabel.SetBinding(Label.TextProperty, "FirstSelectionLabelText");

            ClickableLabel firstSelectionLabel = new ClickableLabel(firstLabel, false);

            firstSelectionLabel.SetAutomationProperties("InfoCenterDetailPage.Label.Selection");

            // Visibility is bound on the ClickableLabel wrapper, so the label can be hidden while
            // the selected-object view in column 1 stays.
            firstSelectionLabel.SetBinding(IsVisibleProperty, "FirstSelectionLabelVisibility");

            firstGrid.Children.Add(firstSelectionLabel, 0, 0);

            ContentView firstContentView = new ContentView
            {
                Margin = GetGeneralPadding(),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };

            // The view model supplies a whole View here, not data, so what shows as the current
            // selection is built outside this page.
            firstContentView.SetBinding(ContentView.ContentProperty, "FirstSelectedObjectView");

            firstGrid.Children.Add(firstContentView, 1, 0);

            TapGestureRecognizer firstTapGestureRecognizer = new TapGestureRecognizer();
            firstTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "FirstStartSelectionCommand");

            // The recognizer is on the grid, so a tap anywhere in the row, label or content, runs
            // FirstStartSelectionCommand.
            firstGrid.GestureRecognizers.Add(firstTapGestureRecognizer);

            Grid secondGrid = new Grid();

            secondGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            secondGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            secondGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto }); //For Label
            secondGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }); //For Infocenter Element

            Label secondLabel = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                Margin = GetGeneralPadding(),
                HorizontalOptions = LayoutOptions.Start
            };

            secondLabel.SetBinding(Label.TextProperty, "SecondSelectionLabelText");


            ClickableLabel secondSelectionLabel = new ClickableLabel(secondLabel, false);
            secondSelectionLabel.SetAutomationProperties("InfoCenterDetailPage.Label.Selection");

            secondSelectionLabel.SetBinding(IsVisibleProperty, "SecondSelectionLabelVisibility");

            // In this grid the label and content go in row 1, leaving row 0 empty; an Auto row
            // with no children takes no height.
            secondGrid.Children.Add(secondSelectionLabel, 0, 1);

            ContentView secondContentView = new ContentView
            {
                Margin = GetGeneralPadding(),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Start
            };
            secondContentView.SetBinding(ContentView.ContentProperty, "SecondSelectedObjectView");

            secondGrid.Children.Add(secondContentView, 1, 1);

            TapGestureRecognizer secondTapGestureRecognizer = new TapGestureRecognizer();
            secondTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "SecondStartSelectionCommand");

            secondGrid.GestureRecognizers.Add(secondTapGestureRecognizer);

            // Unlike the first row, the whole second grid can be hidden, together with its tap
            // target.
            secondGrid.SetBinding(IsVisibleProperty, "SecondSelectionButtonVisibility");


            stackLayout.Children.Add(GetHeaderViewWithBinding("SelectionLabelTitle"));
            stackLayout.Children.Add(firstGrid);
            stackLayout.Children.Add(secondGrid);

            return stackLayout;
        }

        /// <summary>
        /// Binds its visibility to TimeSelectionVisibility, the same property as
        /// GetTimeSelectionView, so the day and time sections always appear or disappear together.
        /// </summary>
        private View GetDaySelectionView()
        {
            StackLayout stackLayout = new StackLayout();

            stackLayout.Padding = new Thickness(0, 0, 0, _defaultPadding);

            stackLayout.SetBinding(IsVisibleProperty, "TimeSelectionVisibility");

            stackLayout.Children.Add(GetHeaderView("Days"));
            
            ContentView contentView = new ContentView();
            // The list of days is a View provided by the view model and placed into the
            // ContentView.
            contentView.SetBinding(ContentView.ContentProperty, "DaysListView");

            stackLayout.Children.Add(contentView);

            return stackLayout;
        }

        private View GetTimeSelectionView()
        {
            StackLayout stackLayout = new StackLayout();

            stackLayout.Padding = new Thickness(0, 0, 0, _defaultPadding);

            stackLayout.SetBinding(IsVisibleProperty, "TimeSelectionVisibility");

            stackLayout.Children.Add(GetHeaderView("Time"));

            // Each picker binds its Time to a view model property, here FromTime and ToTime, which
            // makes the selected times flow back to the view model.
            stackLayout.Children.Add(GetTimePickerView("InfoCenterDetailPage_From", "FromTime"));
            stackLayout.Children.Add(GetTimePickerView("InfoCenterDetailPage_To", "ToTime"));


            return stackLayout;
        }

        /// <summary>
        /// Lays out one row with a fixed 60-unit label column and an Auto picker column; the title
        /// is an I18n key, e.g. "InfoCenterDetailPage_From", and binding is the view model property
        /// path for TimePicker.Time.
        /// </summary>
        private View GetTimePickerView(string title, string binding)
        {
            Grid grid = new Grid();
            grid.Padding = new Thickness(_defaultPadding, 10, _defaultPadding, 0);
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60, GridUnitType.Absolute) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            Label label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style
            };

            label.Text = I18n.Get(title);

            label.SetAutomationProperties("InfoCenterDetailPage.View.Time.Label.FromDescription");

            TimePicker timePicker = new TimePicker();
            timePicker.Effects.Add(new DatePickerActualEffect());

            timePicker.SetBinding(TimePicker.TimeProperty, binding);

            grid.Children.Add(label, 0, 0);
            grid.Children.Add(timePicker, 1, 0);

            return grid;
        }

        /// <summary>
        /// Wraps an already built label in a light gray, single-cell grid with the general padding;
        /// the two overloads below build the label and delegate here.
        /// </summary>
        private View GetHeaderView(Label label)
        {
            var grid = new Grid
            {
                BackgroundColor = Color.LightGray,
                Padding = GetGeneralPadding()
            };

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            grid.Children.Add(label);

            return grid;
        }

        /// <summary>
        /// The title doubles as a resource key suffix and automation id suffix, e.g. "Days" gives
        /// key "InfoCenterDetailPage_Header_Days" and id
        /// "InfoCenterDetailPage.View.Header.Label.Days".
        /// </summary>
        private View GetHeaderView(string title)
        {
            var label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style
            };

            label.Text = I18n.Get("InfoCenterDetailPage_Header_" + title);

            label.SetAutomationProperties("InfoCenterDetailPage.View.Header.Label."+title);

            return GetHeaderView(label);
        }

        /// <summary>
        /// Same as the string overload but the text is bound, e.g. "SelectionLabelTitle", and the
        /// binding path is also used as the automation id suffix.
        /// </summary>
        private View GetHeaderViewWithBinding(string binding)
        {
            var label = new Label
            {
                VerticalOptions = LayoutOptions.Center,
                Style = Application.Current.Resources["LabelMediumStyle"] as Style
            };

            label.SetBinding(Label.TextProperty, binding);

            label.SetAutomationProperties("InfoCenterDetailPage.View.Header.Label." + binding);

            return GetHeaderView(label);
        }

        private View GetSaveButton()
        {
            EvletroButton saveButton = new EvletroButton(I18n.Get("Save") );

            // Opacity is bound, so the view model controls how the button looks; what a click does
            // is left to SaveCommand.
            saveButton.SetBinding(OpacityProperty, "SaveButtonOpacity");

            saveButton.SetBinding(EvletroButton.ClickCommandProperty, "SaveCommand");

            return saveButton;
        }

        /// <summary>
        /// With _defaultPadding at 20 this yields left 20, top 20, right 10, bottom 20.
        /// </summary>
        private Thickness GetGeneralPadding()
        {
            return new Thickness(_defaultPadding, _defaultPadding, _defaultPadding - 10, _defaultPadding);
        }

        /// <summary>
        /// Checks for each key before reading it, so absent entries leave the view model as the
        /// constructors set it. The casts assume the stored objects are a Line or an Odv; any other
        /// type throws InvalidCastException.
        /// </summary>
        public override void OnNavigatedTo(NavigationMode mode, System.Type previousPageType)
        {
            base.OnNavigatedTo(mode, previousPageType);

            if (GlobalDataManager.Instance.HasGlobalValue("NotificationLine"))
            {
                _pageController.mainViewModel.SelectedLine = (Line)GlobalDataManager.Instance.GetGlobalValue("NotificationLine");
            }

            if (GlobalDataManager.Instance.HasGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION))
            {
                _pageController.mainViewModel.SelectedOriginStop = (Odv)GlobalDataManager.Instance.GetGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION);
            }

            // Runs after the USAGETYPE_NOTIFICATION check, so if both keys are present this origin
            // value overwrites the previous one.
            if (GlobalDataManager.Instance.HasGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION_ORIGIN))
            {
                _pageController.mainViewModel.SelectedOriginStop = (Odv)GlobalDataManager.Instance.GetGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION_ORIGIN);

            }

            if (GlobalDataManager.Instance.HasGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION_DESTINATION))
            {
                _pageController.mainViewModel.SelectedDestinationStop = (Odv)GlobalDataManager.Instance.GetGlobalValue(StopFinderPageController.USAGETYPE_NOTIFICATION_DESTINATION);
            }
        }

        /// <summary>
        /// Only "NotificationLine" is cleared on leaving; the stop keys read in OnNavigatedTo
        /// remain in GlobalDataManager and are applied again on the next visit while they stay
        /// stored.
        /// </summary>
        public override void OnNavigatedFrom(NavigationMode mode)
        {
            base.OnNavigatedFrom(mode);

            GlobalDataManager.Instance.RemoveGlobalValue("NotificationLine");
        }

        /// <summary>
        /// Handles only SHOW_SNACKBAR; any other command action is ignored. The duration falls back
        /// to SHORT when the command carries no DURATION parameter.
        /// </summary>
        public void OnCommandTriggered(PageController source, EvletroCommand cmd)
        {
            if (cmd.CommandAction.Equals(EvletroCommandAction.SHOW_SNACKBAR))
            {
                string message = (string)cmd.GetParameter(EvletroCommandParameter.MESSAGE);
                EvletroSnackbar.SnackbarDuration duration = EvletroSnackbar.SnackbarDuration.SHORT;
                if (cmd.HasParameter(EvletroCommandParameter.DURATION))
                {
                    duration = (EvletroSnackbar.SnackbarDuration)cmd.GetParameter(EvletroCommandParameter.DURATION);
                }

                SetSnackbar(message, duration);
            } 
        }
    }
}
