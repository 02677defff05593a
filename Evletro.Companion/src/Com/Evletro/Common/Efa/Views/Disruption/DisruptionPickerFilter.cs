using System.Windows.Input;

namespace Com.Evletro.Common.Efa.Views.Disruption
{
    /// <summary>
    /// A disruption filter chosen in a picker rather than by an icon of its own.
    /// </summary>
    public abstract class DisruptionPickerFilter : IDisruptionFilter
    {
        protected DisruptionPickerFilter(string key, bool isActive)
        {
            Key = key;
            IsActive = isActive;
        }

        public string Key { get; }

        public bool IsActive { get; set; }

        public ICommand ChangeCommand { get; set; }
    }
}
