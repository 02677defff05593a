using System.Collections.Generic;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Xamarin.Forms;

namespace Com.Evletro.Companion.ViewModels.Departures
{
    /// <summary>
    /// A means-of-transport filter of the departures: the mot its icon shows and the mots it
    /// covers; a tap switches it on or off.
    /// </summary>
    public class DepartureMotFilterViewModel : ViewModel
    {
        private bool _isActive;

        public DepartureMotFilterViewModel(int mot, List<int> mots)
        {
            Mot = mot;
            Mots = mots;
        }

        public int Mot { get; }

        public List<int> Mots { get; }

        public bool IsActive
        {
            get { return _isActive; }
            set
            {
                _isActive = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(FilterImageSource));
            }
        }

        public ImageSource FilterImageSource => ImageHelper.GetImageSource("mot_" + Mot + (IsActive ? "" : "_inactive"));
    }
}
