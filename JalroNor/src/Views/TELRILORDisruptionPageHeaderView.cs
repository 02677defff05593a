/*
 * Builds the disruption page's MOT filter bar: a white grid with a localized caption in an
 * Auto-width left column and a wrapping row of filter views in the Star right column. The filters
 * come from the shared CompanionAppConfig list. Each DisruptionMOTFilter gets a command that
 * toggles it and then calls NotifyFilterClicked, and its view is added to the wrap layout. A
 * DisruptionPickerFilter gets a command that only notifies. No layout is returned unless at least
 * one MOT filter exists.
 */
using System.Collections.Generic;
using Com.Evletro.Common.Efa.Views.Disruption;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Platforms;
using Com.Evletro.Common.Views;
using Com.Evletro.Common.Views.Styles;
using Com.Evletro.Companion.Efa.Views.Disruption;
using Com.Evletro.Companion.Util;
using Xamarin.Forms;

namespace JalroNor.Views
{
    /// <summary>
    /// Class represents the page header for <see cref="Com.Evletro.Companion.Pages.DisruptionPage"/>.
    /// </summary>
    public class TELRILORDisruptionPageHeaderView : Evletro.Companion.Views.DisruptionPageHeaderView
    {
        public TELRILORDisruptionPageHeaderView()
        {
        }

        protected override Layout CreateMOTFilterMenu()
        {
            Grid grid = new Grid();
            grid.BackgroundColor = Color.White;
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Auto
            });
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = GridLength.Star
            });
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = GridLength.Auto
            });

            List<IDisruptionFilter> filters = CompanionAppConfig.Instance.DisruptionFilter;

            // A null or empty list returns null before any child is added, so the grid built above
            // is dropped.
            if (filters == null || filters.Count == 0)
            {
                return null;
            }

            Label filterLabel = new Label
            {
                AutomationId = "DisruptionPageHeaderView.FilterLayout.Label.Description",
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                TextColor = (Color)Application.Current.Resources["SecondaryTextColor"],
                Margin = EvletroThickness.Thickness(12, 0, 0, 0),
                VerticalOptions = LayoutOptions.Center,
                Text = I18n.Get("DeparturePageHeader_FilterLayout_Description")
            };

            // Column 0 sizes to the caption; the wrap layout in column 1 takes the rest of the
            // width.
            grid.Children.Add(filterLabel, 0, 0);

            WrapLayout wrapLayout = new WrapLayout();
            wrapLayout.StretchChildren = true;
            wrapLayout.Orientation = StackOrientation.Horizontal;
            wrapLayout.HorizontalOptions = LayoutOptions.FillAndExpand;
            wrapLayout.VerticalOptions = LayoutOptions.FillAndExpand;
            var motFilterCount = 0;

            grid.Children.Add(wrapLayout, 1, 0);

            foreach (IDisruptionFilter filter in filters)
            {
                if (filter is DisruptionMOTFilter)
                {
                    // Each foreach iteration has its own filter variable, so each command toggles
                    // its own filter. The toggle runs before the notification so listeners see the
                    // new active state.
                    filter.ChangeCommand = new Command(() =>
                    {
                        ((DisruptionMOTFilter)filter).ToggleActive();
                        NotifyFilterClicked();
                    });
                    wrapLayout.Children.Add(((DisruptionMOTFilter)filter).GetView());
                    motFilterCount++;
                }
                else if (filter is DisruptionPickerFilter)
                {
                    // Picker filters get a command but contribute no view here and are not
                    // counted.
                    filter.ChangeCommand = new Command(() =>
                    {
                        NotifyFilterClicked();
                    });
                }

            }

            // Example: a list of two picker filters leaves motFilterCount at 0, so null is
            // returned even though both picker commands were already assigned.
            if (motFilterCount == 0)
            {
                return null;
            }

            wrapLayout.BackgroundColor = Color.White;

            return grid;
        }
    }
}
