using System;
using Com.Evletro.Common.Views;
using Com.Evletro.Companion.Efa.Views.Disruption;
using Com.Evletro.Companion.Util;
using Xamarin.Forms;

namespace Evletro.Companion.Views
{
    /// <summary>
    /// Header of the disruption page: the menu of the transport-mode filters. Tapping a filter
    /// toggles it and raises FilterClicked, on which the page filters its list again.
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
            Content = CreateMOTFilterMenu();
        }

        /// <summary>
        /// The filter menu, or null when there is no transport-mode filter to show.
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
            }
            return wrapLayout.Children.Count > 0 ? wrapLayout : null;
        }

        protected void NotifyFilterClicked()
        {
            FilterClicked?.Invoke(this, EventArgs.Empty);
        }
    }
}
