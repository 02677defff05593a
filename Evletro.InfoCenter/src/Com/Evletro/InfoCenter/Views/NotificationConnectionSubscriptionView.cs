/*
 * Lays out one connection subscription as a four-column grid. Three rows pair a caption with a
 * bound value (origin, destination, time filter), and a separator and status icon span all three
 * rows on the right. Values bind to the paths Origin, Destination, TimeFilterText and
 * StatusIconSource, so those names must match properties on the bound view model. CreateInstance
 * builds whatever type TEMPLATE_TYPE holds, letting a subclass stand in wherever CreateInstance is
 * used.
 */
using System;
using Com.Evletro.Common.I18n;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationConnectionSubscriptionView : SubsciptionBaseView
    {
        public static Type TEMPLATE_TYPE = typeof(NotificationConnectionSubscriptionView);

        public static NotificationConnectionSubscriptionView CreateInstance()
        {
            return (NotificationConnectionSubscriptionView)System.Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public NotificationConnectionSubscriptionView() : base()
        {
        }

        protected override void InitLayout()
        {
            base.InitLayout();
            RowSpacing = 0;
            ColumnSpacing = 0;
            // Row definitions
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto }); // Origin
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto }); // Destination
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto }); // Time Interval
            // Column definitions
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
            // The star columns split the width left after the Auto column in a 1.5 : 5.5 : 2
            // ratio. For example, with 900 units left they get 150, 550 and 200.
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(5.5, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(2, GridUnitType.Star) });

        }

        protected override void InitContent()
        {
            Children.Add(GetFixLabel(I18n.Get("OriginLabel"), 10, 5), 0, 0);
            Children.Add(GetLabel("Origin", 10, 5, 10, 5), 1, 0);

            Children.Add(GetFixLabel(I18n.Get("DestinationLabel"), 5, 5), 0, 1);
            Children.Add(GetLabel("Destination", 10, 5, 10, 5), 1, 1);

            Children.Add(GetFixLabel(I18n.Get("TimeLabel"), 5, 10), 0, 2);
            Children.Add(GetValidTimeIntervalView(), 1, 2);

            // This Children.Add overload takes left, right, top and bottom, so the separator fills
            // column 2 and the status icon fills column 3, each across rows 0 through 2.
            Children.Add(GetSeparator(), 2, 3, 0, 3);
            Children.Add(GetStatusIcon("StatusIconSource"), 3, 4, 0, 3);
        }

        View GetValidTimeIntervalView()
        {
            return GetLabel("TimeFilterText", 5, 10, 10, 5);
        }
    }
}
