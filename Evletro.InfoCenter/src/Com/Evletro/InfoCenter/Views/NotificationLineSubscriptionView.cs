/*
 * Lays out one line subscription as a two-row, four-column grid. Column 1 shows the bound line
 * number on top and the time filter text below, and a separator and status icon span both rows on
 * the right. Column 0 gets no child but still takes its star share of the width. Bindings use the
 * paths LineNumberText, TimeFilterText and StatusIconSource, which must exist on the bound view
 * model. CreateInstance builds the type held in TEMPLATE_TYPE.
 */
using System;
using Com.Evletro.Common.I18n;
using Xamarin.Forms;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationLineSubscriptionView : SubsciptionBaseView
    {
        public static Type TEMPLATE_TYPE = typeof(NotificationLineSubscriptionView);

        public static NotificationLineSubscriptionView CreateInstance()
        {
            return (NotificationLineSubscriptionView)System.Activator.CreateInstance(TEMPLATE_TYPE);
        }

        public NotificationLineSubscriptionView() : base()
        {
        }

        protected override void InitLayout()
        {
            base.InitLayout();
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            // Star widths of 1 : 6.5 : 1.5 split the width left after the Auto separator column.
            // For example, with 900 units left the columns get 100, 650 and 150.
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(6.5, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1.5, GridUnitType.Star) });
        }

        protected override void InitContent()
        {
            // Row 1
            Children.Add(GetLineNumberView(), 1, 0);

            // Row 2
            Children.Add(GetValidTimeIntervalView(), 1, 1);

            // This is the left, right, top, bottom overload, so columns 2 and 3 each span rows 0
            // and 1.
            Children.Add(GetSeparator(), 2, 3, 0, 2);
            Children.Add(GetStatusIcon("StatusIconSource"), 3, 4, 0, 2);
        }

        View GetLineNumberView()
        {
            return GetLabel("LineNumberText", 10, 5, 10, 5);
        }

        View GetValidTimeIntervalView()
        {
            return GetLabel("TimeFilterText", 0, 10, 10, 5);
        }

        View GetMotIconView()
        {
            Image motIcon = new Image()
            {
                HeightRequest = 30,
                Margin = 5,
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,
            };
            motIcon.SetBinding(Image.SourceProperty, "MotIconSource");
            return motIcon;
        }
    }
}
