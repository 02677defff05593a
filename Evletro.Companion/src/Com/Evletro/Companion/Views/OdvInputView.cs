/*
 * Wraps an Entry in a borderless-shadow Frame and exposes three bindable colours on the view
 * itself. The entry's background and text colour and the frame's border colour are bound to them,
 * with this view as the source. Focus changes swap the dynamic style, so whatever the two styles
 * assign to these properties flows through to the entry and the frame.
 */
using Xamarin.Forms;

namespace Com.Evletro.Companion.Views
{
    /// <summary>
    /// Input field of an origin, destination or via point in a frame; the colours come from the
    /// styles "OdvInputViewUnselected" and "OdvInputViewSelected".
    /// </summary>
    public class OdvInputView : ContentView
    {
        /// <summary>
        /// These defaults (white input, transparent border, black text) apply only until a style
        /// sets the properties.
        /// </summary>
        public static readonly BindableProperty InputBackgroundColorProperty =
            BindableProperty.Create(nameof(InputBackgroundColor), typeof(Color), typeof(OdvInputView), Color.White);

        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(OdvInputView), Color.Transparent);

        public static readonly BindableProperty TextColorProperty =
            BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(OdvInputView), Color.Black);

        public Color InputBackgroundColor
        {
            get { return (Color)GetValue(InputBackgroundColorProperty); }
            set { SetValue(InputBackgroundColorProperty, value); }
        }

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set { SetValue(BorderColorProperty, value); }
        }

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set { SetValue(TextColorProperty, value); }
        }

        public Entry Entry { get; } = new Entry();

        public OdvInputView()
        {
            // Unqualified, this is VisualElement's BackgroundColorProperty, so only the entry is
            // filled with InputBackgroundColor and the frame keeps its own background.
            Entry.SetBinding(BackgroundColorProperty, new Binding(nameof(InputBackgroundColor), source: this));
            Entry.SetBinding(Entry.TextColorProperty, new Binding(nameof(TextColor), source: this));
            var frame = new Frame { Padding = 2, HasShadow = false, Content = Entry };
            frame.SetBinding(Frame.BorderColorProperty, new Binding(nameof(BorderColor), source: this));
            Content = frame;
            // Set as a dynamic resource, so a style replaced in the resources applies without
            // rebuilding the view; the focus handlers below switch it.
            SetDynamicResource(StyleProperty, "OdvInputViewUnselected");
            Entry.Focused += (sender, e) => SetDynamicResource(StyleProperty, "OdvInputViewSelected");
            Entry.Unfocused += (sender, e) => SetDynamicResource(StyleProperty, "OdvInputViewUnselected");
        }
    }
}
