/*
 * List cell that wraps a stop subscription view built through CreateInstance. It adds a
 * destructive Delete context action whose command binds to DeleteCommand on the cell's binding
 * context.
 */
using Com.Evletro.Common.I18n;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationStopSubscriptionViewCell : ViewCell
    {
        public NotificationStopSubscriptionViewCell()
        {
            NotificationStopSubscriptionView view = NotificationStopSubscriptionView.CreateInstance();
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
