/*
 * Builds a trip-notification card as a four-column grid whose labels, icon and transport-mode
 * content are bound by path to the BindingContext. The base constructor runs InitLayout before
 * InitContent, so the rows and columns exist before children are placed in them. The left column
 * stacks date, time, origin/destination and transport modes, the duration sits beside the time, a
 * separator runs down every row and the status icon fills the right column.
 */
using System;
using Com.Evletro.Common.Interfaces;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Color = Xamarin.Forms.Color;
using Label = Xamarin.Forms.Label;
using Image = Xamarin.Forms.Image;
using Style = Xamarin.Forms.Style;

namespace Com.Evletro.InfoCenter.Views
{
    public class NotificationTripSubscriptionView : SubsciptionBaseView
    {
        /// <summary>
        /// Builds whatever type TEMPLATE_TYPE holds through its public parameterless constructor;
        /// the cast throws if that type is neither this class nor a subclass of it.
        /// </summary>
        public static NotificationTripSubscriptionView CreateInstance() => (NotificationTripSubscriptionView) Activator.CreateInstance(TEMPLATE_TYPE);

        /// <summary>
        /// Public and writable, so a subclass type assigned here is what CreateInstance returns.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(NotificationTripSubscriptionView);

        public NotificationTripSubscriptionView()
        {
        }

        protected override void InitLayout() {
            base.InitLayout();
            
            this.RowSpacing = 0;
            this.ColumnSpacing = 0;
         
            this.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});
            this.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});
            this.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});
            this.RowDefinitions.Add(new RowDefinition(){Height = GridLength.Auto});

            // Star widths split what the auto separator column leaves: 5.5 + 2 + 1.5 = 9 parts, so
            // about 61%, 22% and 17%.
            this.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(5.5,GridUnitType.Star)});
            this.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(2,GridUnitType.Star)});
            this.ColumnDefinitions.Add(new ColumnDefinition {Width = GridLength.Auto });
            this.ColumnDefinitions.Add(new ColumnDefinition {Width = new GridLength(1.5,GridUnitType.Star)});
        }
        
        protected override void InitContent()
        {
            // Add takes column then row; the connection view's right bound 2 is exclusive, so it
            // spans columns 0 and 1 in row 2.
            Children.Add(GetDateView(),0,0);
            Children.Add(GetTimeView(),0,1);
            Children.Add(GetConnectionView(),0,2,2,3);
            Children.Add(GetMotLayout(),0,3);
           
            Children.Add(GetDurationView(),1,1);

            // The separator covers all four rows of column 2, while the icon spans rows 0 to 2 of
            // column 3.
            Children.Add(GetSeparator(),2,3,0,4);
            Children.Add(GetStatusIcon("StatusIconSource"), 3, 4, 0, 3);
        }
        
        private View GetDateView()
        {
            return GetLabel("DateText",10,5,10,0);
        }
        
        private View GetTimeView() => GetLabel("TimeText",10,5,10,5);

        private View GetConnectionView()
        {
            var layout = new Grid(){
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(0,0,0,10),
            };
            
            layout.RowDefinitions.Add(new RowDefinition{ Height = GridLength.Auto});
            layout.RowDefinitions.Add(new RowDefinition{ Height = GridLength.Auto});
            layout.ColumnDefinitions.Add(new ColumnDefinition{ Width = GridLength.Auto});
            layout.ColumnDefinitions.Add(new ColumnDefinition{ Width = GridLength.Star});

            // Localized captions share the auto-width column, so both get the same width and the
            // bound values start aligned in the star column.
            layout.Children.Add(GetFixLabel(I18n.Get("OriginLabel", null), 0, 5), 0, 0);
            layout.Children.Add(GetLabel("Origin", 5, 0, 5, 5), 1, 0);
            layout.Children.Add(GetFixLabel(I18n.Get("DestinationLabel", null), 5, 5), 0, 1);
            layout.Children.Add(GetLabel("Destination", 5, 0, 5, 5), 1, 1);
            
            return layout;
        }
        
        private View GetMotLayout()
        {
            var layout = new Grid(){
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(10,0,0,10),
            };
            
            layout.ColumnDefinitions.Add(new ColumnDefinition{ Width = GridLength.Star});
            layout.RowDefinitions.Add(new RowDefinition{ Height = GridLength.Auto});

            var content = new ContentView{
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
            };
           
            // The view model supplies the transport-mode View itself, with its height bound
            // separately.
            content.SetBinding(ContentView.ContentProperty, "MotLayout");
            content.SetBinding(VisualElement.HeightRequestProperty,"MotLayoutHeight");
            // Screen readers skip this bound content.
            content.SetValue(AutomationProperties.IsInAccessibleTreeProperty, false);
      
            layout.Children.Add(content);

            return layout;
        }

        private View GetDurationView()
        {
            // Aligning to the end keeps the duration against the separator.
            return GetLabel("DurationText", 10, 5, 10, 5, true);
        }
    }
}
