/*
 * Defines attached colour properties for a switch and a flag that adds or removes this routing
 * effect on the element carrying it. Setting IsEnabled true puts one SwitchEffect into the
 * element's Effects, and setting it false takes it out. When attached, the effect resolves to the
 * platform effect registered under the "Evletro.SwitchEffect" id. The four colour properties
 * default to Color.Default and have no change handler of their own.
 */
using System.Linq;
using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Effects
{
    /// <summary>
    /// Colours of a switch's track and thumb, set through attached properties (e.g. in a style);
    /// IsEnabled adds the effect to the switch and removes it again.
    /// </summary>
    public class SwitchEffect : RoutingEffect
    {
        /// <summary>
        /// Defaults to false, so no effect is attached until IsEnabled is set true. Setting it to
        /// the value it already holds raises no change and does nothing.
        /// </summary>
        public static readonly BindableProperty IsEnabledProperty =
            BindableProperty.CreateAttached("IsEnabled", typeof(bool), typeof(SwitchEffect), false, propertyChanged: OnIsEnabledChanged);

        public static readonly BindableProperty TrackColorInactiveProperty =
            BindableProperty.CreateAttached("TrackColorInactive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public static readonly BindableProperty TrackColorActiveProperty =
            BindableProperty.CreateAttached("TrackColorActive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public static readonly BindableProperty ThumbColorActiveProperty =
            BindableProperty.CreateAttached("ThumbColorActive", typeof(Color), typeof(SwitchEffect), Color.Default);

        public static readonly BindableProperty ThumbColorInactiveProperty =
            BindableProperty.CreateAttached("ThumbColorInactive", typeof(Color), typeof(SwitchEffect), Color.Default);

        /// <summary>
        /// RoutingEffect resolves this id to a platform effect when the effect is attached to an
        /// element.
        /// </summary>
        public SwitchEffect() : base("Evletro.SwitchEffect")
        {
        }

        public static bool GetIsEnabled(BindableObject view) => (bool)view.GetValue(IsEnabledProperty);

        public static void SetIsEnabled(BindableObject view, bool value) => view.SetValue(IsEnabledProperty, value);

        public static Color GetTrackColorInactive(BindableObject view) => (Color)view.GetValue(TrackColorInactiveProperty);

        public static void SetTrackColorInactive(BindableObject view, Color value) => view.SetValue(TrackColorInactiveProperty, value);

        public static Color GetTrackColorActive(BindableObject view) => (Color)view.GetValue(TrackColorActiveProperty);

        public static void SetTrackColorActive(BindableObject view, Color value) => view.SetValue(TrackColorActiveProperty, value);

        public static Color GetThumbColorActive(BindableObject view) => (Color)view.GetValue(ThumbColorActiveProperty);

        public static void SetThumbColorActive(BindableObject view, Color value) => view.SetValue(ThumbColorActiveProperty, value);

        public static Color GetThumbColorInactive(BindableObject view) => (Color)view.GetValue(ThumbColorInactiveProperty);

        public static void SetThumbColorInactive(BindableObject view, Color value) => view.SetValue(ThumbColorInactiveProperty, value);

        private static void OnIsEnabledChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Attached properties can be set on any BindableObject, but only an Element has
            // Effects, so other objects are ignored.
            if (!(bindable is Element element))
                return;

            // Looking up an existing SwitchEffect first keeps at most one on the element, even
            // when one was already added some other way, e.g. in XAML.
            var effect = element.Effects.FirstOrDefault(e => e is SwitchEffect);
            // True with none present adds one, and false with one present removes it. True with
            // one present, or false with none present, leaves Effects unchanged.
            if ((bool)newValue && effect == null)
                element.Effects.Add(new SwitchEffect());
            else if (!(bool)newValue && effect != null)
                element.Effects.Remove(effect);
        }
    }
}
