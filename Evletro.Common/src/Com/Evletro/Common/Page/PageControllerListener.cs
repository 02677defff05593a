/*
 * Receives commands raised by a page controller, along with the controller.
 */
using Com.Evletro.Common.Commands;

namespace Com.Evletro.Common.Page
{
    public interface PageControllerListener
    {
        void OnCommandTriggered(PageController source, EvletroCommand cmd);
    }
}
