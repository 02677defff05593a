/*
 * List cell that wraps a line subscription view obtained through CreateInstance and adds a
 * destructive Delete context action. Its Command binds to DeleteCommand, resolved against whatever
 * binding context the list gives the cell.
 */
using Com.Evletro.Common.I18n;
using Com.Evletro.InfoCenter.ViewModels;
using Com.Evletro.Push;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationLineSubscriptionViewCell : ViewCell
    {
        public NotificationLineSubscriptionViewCell()
        {
            NotificationLineSubscriptionView view = NotificationLineSubscriptionView.CreateInstance();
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
