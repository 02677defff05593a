/*
 * Drives a detail page whose InfoCenterDetailMainViewModel is built for one list mode with this
 * controller as its listener. Of the commands that the view model raises, only snackbar commands
 * reach the page listener.
 */
using System;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.InfoCenter.ViewModels;
using static Com.Evletro.InfoCenter.PageControllers.InfoCenterPageController;

namespace Com.Evletro.InfoCenter.PageControllers
{
    public class InfoCenterDetailPageController : PageController, ViewModelListener
    {


        public static Type TEMPLATE_TYPE = typeof(InfoCenterDetailPageController);


        public InfoCenterDetailMainViewModel mainViewModel { get; }


        public static InfoCenterDetailPageController CreateInstance(PageControllerListener listener, InfoCenterListMode mode)
        {
            // Builds whatever type TEMPLATE_TYPE holds, so a replacement type needs a public
            // (listener, mode) constructor.
            return (InfoCenterDetailPageController)Activator.CreateInstance(TEMPLATE_TYPE, new Object[] { listener, mode });
        }

        public InfoCenterDetailPageController(PageControllerListener listener, InfoCenterListMode mode)
        {
            // With a null listener, ControllerListener stays unset and a later snackbar command
            // cannot be forwarded.
            if (listener != null)
            {
                base.ControllerListener = listener;
            }

            mainViewModel = new InfoCenterDetailMainViewModel(this, mode);
        }

        public override void Pause()
        {

        }

        public override void Resume()
        {

        }

        public override void TearDown()
        {

        }

        /// <summary>
        /// Commands other than SHOW_SNACKBAR are ignored.
        /// </summary>
        public void OnCommandTriggered(ViewModel source, EvletroCommand cmd)
        {
            if (cmd.CommandAction.Equals(EvletroCommandAction.SHOW_SNACKBAR))
            {
                ControllerListener.OnCommandTriggered(this, cmd);
            }
        }

    }
}
