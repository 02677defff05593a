/*
 * Base class for the subscription item view models: it holds the status icon that
 * InfoCenterMainViewModel assigns, raising a content change on every assignment, and formats a
 * time filter array.
 */
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.Push;
using Evletro.InfoCenter.Util;
using Xamarin.Forms;
using ImageSource = Xamarin.Forms.ImageSource;

namespace Com.Evletro.InfoCenter.ViewModels
{
    public class NotificationSubscriptionBaseViewModel : ViewModel
    {
        private ImageSource _statusIconSource;
        public ImageSource StatusIconSource
        {
            get
            {
                return _statusIconSource;
            }
            set
            {
                this._statusIconSource = value;
                NotifyContentChanged();
            }
        }

        /// <summary>
        /// Only the first filter is formatted, and a null array yields an empty string.
        /// </summary>
        public string GetTimeFilterAsString(TimeFilter[] times)
        {
            if (times != null)
            {
                return TimeFilterHelper.GetAsFormattedString(times[0]);
            }
            return string.Empty;
        }
    }
}
