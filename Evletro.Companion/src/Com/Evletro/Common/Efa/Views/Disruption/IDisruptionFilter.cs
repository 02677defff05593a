using System.Windows.Input;

namespace Com.Evletro.Common.Efa.Views.Disruption
{
    /// <summary>
    /// A filter of the disruption list; ChangeCommand runs when the user changes it.
    /// </summary>
    public interface IDisruptionFilter
    {
        ICommand ChangeCommand { get; set; }

        bool IsActive { get; }
    }
}
