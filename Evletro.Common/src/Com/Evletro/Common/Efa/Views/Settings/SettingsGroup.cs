using System.Collections.Generic;
using Xamarin.Forms;

namespace Com.Evletro.Common.Efa.Views.Settings
{
    /// <summary>
    /// A titled section of the settings page. IsResettable is false for a section whose entries
    /// a reset of the settings leaves alone.
    /// </summary>
    public class SettingsGroup
    {
        public SettingsGroup(string titleI18nKey, string mode, List<ISettingsType> items, bool isResettable = true)
        {
            Title = I18n.I18n.Get(titleI18nKey);
            Mode = mode;
            Items = items;
            IsResettable = isResettable;
        }

        public string Title { get; }

        public string Mode { get; }

        public List<ISettingsType> Items { get; }

        public bool IsResettable { get; }

        public View GetView()
        {
            var header = new Label { Text = Title, BackgroundColor = Color.LightGray, Padding = new Thickness(16, 8) };
            header.SetDynamicResource(VisualElement.StyleProperty, "LabelMediumStyle");
            var layout = new StackLayout { Spacing = 0 };
            layout.Children.Add(header);
            foreach (var item in Items)
                layout.Children.Add(item.GetView());
            return layout;
        }
    }
}
