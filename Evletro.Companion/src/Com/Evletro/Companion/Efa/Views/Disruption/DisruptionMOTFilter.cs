using System.Collections.Generic;
using System.Windows.Input;
using Com.Evletro.Common.Efa.Views.Disruption;
using Com.Evletro.Common.Util.Helpers;
using Xamarin.Forms;

namespace Com.Evletro.Companion.Efa.Views.Disruption
{
    /// <summary>
    /// Filter of the disruptions by means of transport: active, it hides the lines of the
    /// FilterMOTs. Its icon shows the mode of the key and whether the filter is active.
    /// </summary>
    public class DisruptionMOTFilter : IDisruptionFilter
    {
        protected int _key;
        protected Image _image = new Image();

        public DisruptionMOTFilter(int key, List<int> filterMOTs, string name, bool isActive)
        {
            _key = key;
            FilterMOTs = filterMOTs;
            Name = name;
            IsActive = isActive;
        }

        public List<int> FilterMOTs { get; }

        public string Name { get; }

        public bool IsActive { get; private set; }

        public ICommand ChangeCommand { get; set; }

        public void ToggleActive()
        {
            IsActive = !IsActive;
            _image.Source = ImageHelper.GetImageSource(GenerateIconName());
        }

        /// <summary>
        /// "disruption_mot_" and the key, with "_active" while the filter is active.
        /// </summary>
        protected string GenerateIconName()
        {
            return "disruption_mot_" + _key + (IsActive ? "_active" : "");
        }

        public virtual View GetView()
        {
            _image.Source = ImageHelper.GetImageSource(GenerateIconName());
            _image.WidthRequest = 32;
            _image.HeightRequest = 32;
            if (_image.AutomationId == null)
            {
                _image.AutomationId = "DisruptionPage.Image.MotFilter" + _key;
            }
            _image.GestureRecognizers.Clear();
            _image.GestureRecognizers.Add(new TapGestureRecognizer { Command = ChangeCommand });
            return _image;
        }
    }
}
