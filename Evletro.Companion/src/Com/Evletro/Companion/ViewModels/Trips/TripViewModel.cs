using System;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.ViewModels;

namespace Com.Evletro.Companion.ViewModels.Trips
{
    public class TripViewModel : ViewModel
    {
        public static Type TEMPLATE_TYPE = typeof(TripViewModel);

        public static TripViewModel CreateInstance(Trip trip, ViewModelListener listener)
        {
            return (TripViewModel)Activator.CreateInstance(TEMPLATE_TYPE, new object[] { trip, listener });
        }

        public TripViewModel()
        {
        }

        public TripViewModel(Trip trip, ViewModelListener listener)
        {
            Trip = trip;
            ViewModelListener = listener;
        }

        public Trip Trip { get; }

        /// <summary>
        /// A hint for a trip that cannot be made; none by default.
        /// </summary>
        public virtual string TripImpossibleAlternativeHint => string.Empty;
    }
}
