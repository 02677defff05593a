/*
 * Callback through which a view model passes a triggered command upward.
 */
using Com.Evletro.Common.Commands;

namespace Com.Evletro.Common.ViewModels
{
    public interface ViewModelListener
    {
        void OnCommandTriggered(ViewModel source, EvletroCommand cmd);
    }
}
