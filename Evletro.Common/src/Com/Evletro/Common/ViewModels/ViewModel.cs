using System.ComponentModel;
using System.Runtime.CompilerServices;
using Com.Evletro.Common.Page;

namespace Com.Evletro.Common.ViewModels
{
    /// <summary>
    /// Bindable base of the view models. Commands go up through ViewModelListener; the wait
    /// overlay is the one the pages share, so it works without a listener.
    /// </summary>
    public class ViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public ViewModelListener ViewModelListener { get; set; }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises PropertyChanged with an empty name, which makes bindings read every property
        /// again.
        /// </summary>
        public void NotifyContentChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        public void ShowPleaseWait()
        {
            EvletroAnchorPage.SetPleaseWaitVisible(true);
        }

        public void HidePleaseWait()
        {
            EvletroAnchorPage.SetPleaseWaitVisible(false);
        }
    }
}
