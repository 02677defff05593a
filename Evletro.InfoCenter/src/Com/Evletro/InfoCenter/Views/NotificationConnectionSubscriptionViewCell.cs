/*
 * List cell that hosts a connection subscription view and offers a destructive Delete context
 * action. Its command binds to DeleteCommand on the cell's binding context.
 */
using Com.Evletro.Common.I18n;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationConnectionSubscriptionViewCell : ViewCell
    {
        public NotificationConnectionSubscriptionViewCell()
        {
            // Built through CreateInstance, so the type set in TEMPLATE_TYPE is the one that
            // appears.
            NotificationConnectionSubscriptionView view = NotificationConnectionSubscriptionView.CreateInstance();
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
