using System;
using System.Linq;
using Com.Evletro.Common.Efa.Views.Disruption;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views.Disruption;
using Com.Evletro.Companion.Util;
using Xamarin.Forms;

namespace Evletro.Companion.Views
{
    /// <summary>
    /// Header of the disruption page: the menu of the transport-mode filters and a picker of the
    /// picker filters (the date windows). Changing a filter raises FilterClicked, on which the
    /// page filters its list again.
    /// </summary>
    public class DisruptionPageHeaderView : ContentView
    {
        public static Type TEMPLATE_TYPE = typeof(DisruptionPageHeaderView);

        public static DisruptionPageHeaderView CreateInstance()
        {
            return (DisruptionPageHeaderView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public event EventHandler FilterClicked;

        public DisruptionPageHeaderView()
        {
            var layout = new StackLayout { Spacing = 0 };
            var motFilterMenu = CreateMOTFilterMenu();
            if (motFilterMenu != null) layout.Children.Add(motFilterMenu);
            var pickerFilterMenu = CreatePickerFilterMenu();
            if (pickerFilterMenu != null) layout.Children.Add(pickerFilterMenu);
            Content = layout;
        }

        /// <summary>
        /// The filter menu, or null when there is no transport-mode filter to show. Gives every
        /// filter its ChangeCommand.
        /// </summary>
        protected virtual Layout CreateMOTFilterMenu()
        {
            var wrapLayout = new WrapLayout { Orientation = StackOrientation.Horizontal };
            foreach (var filter in CompanionAppConfig.Instance.DisruptionFilter)
            {
                if (filter is DisruptionMOTFilter motFilter)
                {
                    motFilter.ChangeCommand = new Command(() =>
                    {
                        motFilter.ToggleActive();
                        NotifyFilterClicked();
                    });
                    wrapLayout.Children.Add(motFilter.GetView());
                }
                else if (filter is DisruptionPickerFilter)
                {
                    filter.ChangeCommand = new Command(NotifyFilterClicked);
                }
            }
            return wrapLayout.Children.Count > 0 ? wrapLayout : null;
        }

        /// <summary>
        /// A picker of the picker filters by their texts (I18n of the key); the picked one becomes
        /// the only active one and runs its ChangeCommand. Null without picker filters.
        /// </summary>
        protected virtual View CreatePickerFilterMenu()
        {
            var filters = CompanionAppConfig.Instance.DisruptionFilter.OfType<DisruptionPickerFilter>().ToList();
            if (filters.Count == 0)
            {
                return null;
            }
            var picker = new Picker
            {
                Title = I18n.Get("DisruptionPage_DateTimeFilter"),
                AutomationId = "DisruptionPageHeaderView.Picker.DateTimeFilter",
                Margin = EvletroThickness.Thickness(12, 0, 12, 0),
                ItemsSource = filters.Select(f => I18n.Get(f.Key)).ToList(),
                SelectedIndex = filters.FindIndex(f => f.IsActive)
            };
            picker.SelectedIndexChanged += (sender, e) =>
            {
                if (picker.SelectedIndex < 0) return;
                for (int i = 0; i < filters.Count; i++)
                {
                    filters[i].IsActive = i == picker.SelectedIndex;
                }
                filters[picker.SelectedIndex].ChangeCommand?.Execute(null);
            };
            return picker;
        }

        protected void NotifyFilterClicked()
        {
            FilterClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
