/*
 * Picks the list cell template for each subscription view model shown in the info center list. The
 * four templates are built once in the constructor and reused for every item. Matching is by exact
 * runtime type, so a subclass of one of these view models matches no branch and gets null.
 */
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Util.Helpers;
using Com.Evletro.InfoCenter.ViewModels;
using System;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.Views
{
    public class InfoCenterListViewTemplateSelector : DataTemplateSelector
    {
        readonly DataTemplate _linesView;
        readonly DataTemplate _connectionView;
        readonly DataTemplate _tripView;
        readonly DataTemplate _stopView;

        public InfoCenterListViewTemplateSelector()
        {
            _linesView = new DataTemplate(typeof(NotificationLineSubscriptionViewCell));
            _connectionView = new DataTemplate(typeof(NotificationConnectionSubscriptionViewCell));
            _tripView = new DataTemplate(typeof(NotificationTripSubscriptionViewCell));
            _stopView = new DataTemplate(typeof(NotificationStopSubscriptionViewCell));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item.GetType().Equals(typeof(NotificationLineSubscriptionViewModel)))
            {
                return _linesView;
            } else if (item.GetType().Equals(typeof(NotificationConnectionSubscriptionViewModel))) {
                // Both kinds of connection share one view model type. IsReoccuring true picks the
                // connection cell, and false picks the trip cell.
                if (((NotificationConnectionSubscriptionViewModel)item).IsReoccuring)
                {
                    return _connectionView;
                } else
                {
                    return _tripView;
                }
            }
            else if (item.GetType().Equals(typeof(NotificationStopSubscriptionViewModel)))
            {
                return _stopView;
            }
            // Any other item type falls through to null.
            return null;
        }
    }
}
