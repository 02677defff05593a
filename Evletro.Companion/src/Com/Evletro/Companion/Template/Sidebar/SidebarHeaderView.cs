/*
 * Builds the sidebar header as a grid with an auto-width column and a star column in one
 * auto-height row. The constructor applies the app resource "SidebarHeaderStyle" when it exists
 * and only then calls InitContent, which places the localized sidebar title in column 1.
 * CreateInstance builds whatever type TEMPLATE_TYPE holds, so an app can swap in a subclass.
 */
using System;
using Com.Evletro.Common.I18n;
using Com.Evletro.Common.Views;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Template.Sidebar
{
    /// <summary>
    /// Header of the sidebar: a grid of an icon column and a title column, styled by the app
    /// resource "SidebarHeaderStyle" before its content is built.
    /// </summary>
    public class SidebarHeaderView : Grid
    {
        public static Type TEMPLATE_TYPE = typeof(SidebarHeaderView);

        public static SidebarHeaderView CreateInstance()
        {
            // The type assigned to TEMPLATE_TYPE must have a public parameterless constructor.
            return (SidebarHeaderView)Activator.CreateInstance(TEMPLATE_TYPE);
        }

        /// <summary>
        /// Black unless a style or caller sets another color.
        /// </summary>
        public static readonly BindableProperty LabelTextColorProperty =
            BindableProperty.Create(nameof(LabelTextColor), typeof(Color), typeof(SidebarHeaderView), Color.Black);

        public Color LabelTextColor
        {
            get { return (Color)GetValue(LabelTextColorProperty); }
            set { SetValue(LabelTextColorProperty, value); }
        }

        public SidebarHeaderView()
        {
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            // Needs Application.Current to exist at construction; without the resource the grid
            // keeps its default style.
            if (Application.Current.Resources.TryGetValue("SidebarHeaderStyle", out object style))
            {
                // Applied before InitContent so a LabelTextColor value from the style is the one
                // the label reads.
                Style = (Style)style;
            }
            InitContent();
        }

        protected virtual void InitContent()
        {
            // The color is copied once, not bound, so setting LabelTextColor after construction
            // leaves the label's color unchanged.
            Children.Add(new Label
            {
                Text = I18n.Get("SidebarMenu"),
                TextColor = LabelTextColor,
                Margin = EvletroThickness.Thickness(12, 12, 12, 12)
            }, 1, 0);
        }
    }
}
