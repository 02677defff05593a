/*
 * Shows a single 30 by 30 image whose source is bound by name to FilterImageSource of the binding
 * context, so the image follows whatever filter view model is set as context.
 */
using System;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Departures
{
    /// <summary>
    /// One departure filter; its binding context gives the FilterImageSource.
    /// </summary>
    public class DepartureFilterView : ContentView
    {
        /// <summary>
        /// CreateInstance builds the type held here, which needs a public parameterless
        /// constructor.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(DepartureFilterView);

        public static DepartureFilterView CreateInstance()
        {
            return (DepartureFilterView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public DepartureFilterView()
        {
            InitContent();
        }

        protected virtual void InitContent()
        {
            var image = new Image { HeightRequest = 30, WidthRequest = 30 };
            image.SetBinding(Image.SourceProperty, "FilterImageSource");
            Content = image;
        }
    }
}
