/*
 * Wraps one subscribed line for the Lines tab, showing its name, its first time filter and a line
 * icon. The icon's transport type comes from the GlobalDataManager line whose push key equals the
 * entry's Key. The delete command unsubscribes the line when it has a PushId and always asks the
 * listener to refresh afterward.
 */
using System.Linq;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Push;
using System.Windows.Input;
using Com.Evletro.Common.Util;
using Evletro.InfoCenter.Util;
using Xamarin.Forms;
using ImageSource = Xamarin.Forms.ImageSource;

namespace Com.Evletro.InfoCenter.ViewModels
{
    public class NotificationLineSubscriptionViewModel : NotificationSubscriptionBaseViewModel
    {
        public ImageSource MotIconSource => ImageHelper.GetLineImageSource(_line.Name, "", _mot, "");
        private Push.Line _line;

        public string TimeFilterText => GetTimeFilterAsString(_line.Times);

        public string LineNumberText => _line.Name;

        public ICommand DeleteCommand { get; }
        /// <summary>
        /// Stays -1 when no global line matches: FirstOrDefault then returns null, reading
        /// MotTypeOrCode throws, and the empty catch swallows the exception.
        /// </summary>
        private int _mot = -1;
        public NotificationLineSubscriptionViewModel(Line entry, ViewModelListener viewModelListener)
        {
            _line = entry;
            DeleteCommand = new Command(ExecuteDeleteCommand);
            try
            {
                _mot = GlobalDataManager.Instance.Lines.FirstOrDefault(l =>
                    PushKeyHelper.GetLinePushKey(l).Equals(entry.Key)).MotTypeOrCode;
            }
            catch{}
            ViewModelListener = viewModelListener;
        }

        private async void ExecuteDeleteCommand(object obj)
        { 
            if (_line.PushId.HasValue)
            {
                await InfoCenterController.Instance.UnsubscribeLines(new long[] { _line.PushId.Value });
            }
            var command = new EvletroCommand(EvletroCommandAction.REFRESH);
            ViewModelListener.OnCommandTriggered(this, command);
        }



    }
}
