/*
 * Wraps one subscribed stop for the Stops tab, exposing its name and a stop icon. Deleting
 * unsubscribes by PushId when one is present, then always sends a REFRESH command, so the listener
 * must be set.
 */
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Push;
using System.Windows.Input;
using Xamarin.Forms;
using ImageSource = Xamarin.Forms.ImageSource;

namespace Com.Evletro.InfoCenter.ViewModels
{
    public class NotificationStopSubscriptionViewModel : NotificationSubscriptionBaseViewModel
    {
        private Stop _stop;
        public string StopName => _stop.Name;
        public ICommand DeleteCommand { get; }
        /// <summary>
        /// The icon is the same for every stop and does not depend on _stop.
        /// </summary>
        public ImageSource StopIconSource => ImageHelper.GetStopImageSource();

        public NotificationStopSubscriptionViewModel(Stop stop, ViewModelListener viewModelListener)
        {
            _stop = stop;
            DeleteCommand = new Command(ExecuteDeleteCommand);
            ViewModelListener = viewModelListener;
        }

        private async void ExecuteDeleteCommand(object obj)
        {
            if (_stop.PushId.HasValue)
            {
                await InfoCenterController.Instance.UnsubscribeStops(new long[] { _stop.PushId.Value });
            }
            var command = new EvletroCommand(EvletroCommandAction.REFRESH);
            ViewModelListener.OnCommandTriggered(this, command);
        }
    }
}
