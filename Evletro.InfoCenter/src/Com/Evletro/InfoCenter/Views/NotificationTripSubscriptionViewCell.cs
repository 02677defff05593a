/*
 * List cell for non-recurring connection view models, the case where the template selector returns
 * the trip cell. It adds a Delete context action bound to DeleteCommand.
 */
using Com.Evletro.Common.I18n;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationTripSubscriptionViewCell : ViewCell
    {
        public NotificationTripSubscriptionViewCell()
        {
            NotificationTripSubscriptionView view = NotificationTripSubscriptionView.CreateInstance();
            View = view;
            AddContextActions();
        }

        public void AddContextActions()
        {
            MenuItem deleteMenuItem = new MenuItem() { Text = I18n.Get("Delete"), IsDestructive = true };
            deleteMenuItem.SetBinding(MenuItem.CommandProperty, "DeleteCommand");
            ContextActions.Add(deleteMenuItem);
        }
    }
}
