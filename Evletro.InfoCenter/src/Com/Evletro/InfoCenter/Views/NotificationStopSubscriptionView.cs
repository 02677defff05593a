/*
 * Lays out one stop subscription along a single grid row, one child per column: a stop icon bound
 * to StopIconSource, the stop name bound to StopName, a separator, and a status icon bound to
 * StatusIconSource. The columns use the same 1 : 6.5 : Auto : 1.5 widths as the line view.
 * CreateInstance builds the type held in TEMPLATE_TYPE.
 */
using System;
using Xamarin.Forms;
using Com.Evletro.Common.I18n;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationStopSubscriptionView : SubsciptionBaseView
    {
        public static Type TEMPLATE_TYPE = typeof(NotificationStopSubscriptionView);

        public static NotificationStopSubscriptionView CreateInstance()
        {
            return (NotificationStopSubscriptionView)System.Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public NotificationStopSubscriptionView() : base()
        {
        }

        protected override void InitLayout()
        {
            base.InitLayout();
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6.5, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        protected override void InitContent()
        {
            // The two-argument Children.Add places each child at column, row, so all four children
            // sit in row 0.
            Children.Add(GetStopIcon(), 0, 0);
            Children.Add(GetLabel("StopName", 10, 5, 10, 5), 1, 0);
            Children.Add(GetSeparator(), 2, 0);
            Children.Add(GetStatusIcon("StatusIconSource"), 3, 0);
        }

        View GetStopIcon()
        {
            // A fixed height of 30 and centered options keep the icon from stretching to fill its
            // cell.
            Image stopIcon = new Image()
            {
                HeightRequest = 30,
                Margin = 5,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };
            stopIcon.SetBinding(Image.SourceProperty, "StopIconSource");
            return stopIcon;
        }
    }
}
