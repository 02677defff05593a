/*
 * Provides the base for subscription cards: a zero-spacing grid whose constructor calls the
 * overridable InitLayout and InitContent hooks in that order, plus helpers that build separators,
 * status icons and labels. The label helpers read the LabelMediumStyle resource from
 * Application.Current, so an Application must be running when a card is built.
 */
using System;
using System.Runtime.CompilerServices;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using Xamarin.Forms;
using Grid = Xamarin.Forms.Grid;
using View = Xamarin.Forms.View;

namespace Com.Evletro.InfoCenter.Views
{
    public class SubsciptionBaseView : Grid
    {
        public SubsciptionBaseView()
        {
            // Virtual calls from the constructor reach subclass overrides before any subclass
            // constructor body runs, so overrides cannot rely on state set there.
            InitLayout();
            InitContent();
        }

        protected virtual void InitLayout()
        {
            this.VerticalOptions = LayoutOptions.FillAndExpand;
            this.RowSpacing = 0;
            this.ColumnSpacing = 0;
        }
        protected virtual void InitContent()
        {
        }

        protected View GetSeparator(bool vertical = true)
        {
            // A vertical line is 1 unit wide and a horizontal one 1 unit high; Thickness(0,2)
            // gives both 2 units above and below and none at the sides.
            if (vertical) {
                return new BoxView(){
                    WidthRequest = 1,
                    Margin = new Thickness(0,2),
                    BackgroundColor = Color.LightGray,
                };
            }
            
            return new BoxView(){
                HeightRequest = 1,
                Margin = new Thickness(0,2),
                BackgroundColor = Color.LightGray,
            };
            
        }

        protected View GetStatusIcon(string StatusIconBindingName)
        {
            var icon = new Image{
                Margin= new Thickness(10),
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.Center,          
                HeightRequest = 30,
                WidthRequest = 30,
            };
            
            // The image is read from the property named by the caller on the BindingContext.
            icon.SetBinding(Image.SourceProperty,StatusIconBindingName);

            return icon;
        }
        
        internal View GetLabel(String textBinding, int leftMargin = 10, int upperMargin = 5, int rightMargin = 10, int lowerMargin = 5, bool alignEnd = false)
        {
            // The as-cast leaves Style null, rather than throwing, when the resource is not a
            // Style.
            var label = new Label(){
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                VerticalOptions = LayoutOptions.Center,
                Margin = EvletroThickness.Thickness(leftMargin, upperMargin, rightMargin, lowerMargin),
            };

            // End hugs the right edge without growing; StartAndExpand left-aligns and claims free
            // horizontal space.
            if (alignEnd) {
                label.HorizontalOptions = LayoutOptions.End;
            }
            else {
                label.HorizontalOptions = LayoutOptions.StartAndExpand;
            }
            
            label.SetBinding(Label.TextProperty, textBinding);
            return label;
        }

        internal View  GetFixLabel(String labelText, int upperMargin = 5, int lowerMargin = 5)
        {
            // Unlike GetLabel, the text is set once instead of bound, and the side margins are
            // fixed at 10.
            var label = new Label(){
                Style = Application.Current.Resources["LabelMediumStyle"] as Style,
                Text = labelText,
                VerticalOptions = LayoutOptions.Center,
                Margin = EvletroThickness.Thickness(10,upperMargin, 10, lowerMargin),
            };

            return label;
        }
    }
        
}
