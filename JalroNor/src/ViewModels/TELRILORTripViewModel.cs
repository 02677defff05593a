/*
 * Trip view model whose two constructors pass straight to the base TripViewModel and whose only
 * override, TripImpossibleAlternativeHint, returns the base hint unchanged.
 */
using Com.Evletro.Common.Page;
using Com.Evletro.Companion.Appearance.Animation;
using EvletroCommonEfaBasic = Com.Evletro.Common.Efa.Basic;
using EvletroCommonViewModel = Com.Evletro.Common.ViewModels;
using EvletroCompanionViewModels = Com.Evletro.Companion.ViewModels;

namespace JalroNor.ViewModels {
    public class TELRILORTripViewModel : EvletroCompanionViewModels.Trips.TripViewModel {
        public TELRILORTripViewModel() : base() {
        }

        /// <summary>
        /// The trip and the listener both go to the base constructor untouched; this class stores
        /// no state of its own.
        /// </summary>
        public TELRILORTripViewModel(EvletroCommonEfaBasic.Trip trip, EvletroCommonViewModel.ViewModelListener listener) : base(trip, listener) {
        }

        public override string TripImpossibleAlternativeHint {
            get {
                return base.TripImpossibleAlternativeHint;
            }
        }

        private bool HasFareException() {
            if(Trip.AllNotes.Count == 1 && Trip.AllNotes[0].Type.Equals("FareException:VAS")) {
                return true;
            }
            return false;
        }
    }
}
