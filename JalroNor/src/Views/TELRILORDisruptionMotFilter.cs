/*
 * Renders one disruption filter entry as a padded single-row grid holding the inherited _image,
 * whose icon comes from GenerateIconName and whose taps run ChangeCommand.
 */
using Com.Evletro.Common.Extensions;
using Com.Evletro.Common.Util.Helpers;
using System.Collections.Generic;
using Xamarin.Forms;

namespace JalroNor.Views
{
    public class TELRILORDisruptionMotFilter : Com.Evletro.Companion.Efa.Views.Disruption.DisruptionMOTFilter
    {
        public TELRILORDisruptionMotFilter(int key, List<int> filterMOTs, string name, bool isActive)
            : base(key, filterMOTs, name, isActive)
        {
        }

        public override View GetView()
        {
            var grid = new Grid
            {
                Padding = new Thickness(0, 10, 0, 10),
                RowSpacing = 0
            };

            grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            _image.Source = ImageHelper.GetImageSource(GenerateIconName());
            _image.HorizontalOptions = LayoutOptions.Center;
            _image.HeightRequest = 28;
            _image.WidthRequest = 28;

            // The AutomationId is set only while still null, so later GetView calls keep the first
            // one; for example, key 3 gives DisruptionPage.Image.MotFilter3.
            if (_image.AutomationId == null)
            {
                _image.AutomationId = "DisruptionPage.Image.MotFilter" + _key.ToString();
            }

            grid.Children.Add(_image, 0, 0);
            var tapGestureRecognizer = new TapGestureRecognizer { Command = ChangeCommand };
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            return grid;
        }
    }
}
