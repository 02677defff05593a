/*
 * Drives the main info center page. It creates an InfoCenterMainViewModel with itself as the
 * listener and passes list-mode changes on to it. Snackbar commands from the view model go to the
 * page listener. Refresh commands show the waiting state and then reload the push collections.
 */
using System;
using Com.Evletro.Common.Commands;
using Com.Evletro.Common.Page;
using Com.Evletro.Common.ViewModels;
using Com.Evletro.InfoCenter.Models;
using Com.Evletro.InfoCenter.ViewModels;

namespace Com.Evletro.InfoCenter.PageControllers
{
    public class InfoCenterPageController : PageController, ViewModelListener
    {

        public enum InfoCenterListMode
        {
            Lines,
            Connections,
            Stops,
            Trips
        }


        /// <summary>
        /// The factory instantiates this type, so replacing it with a subclass makes CreateInstance
        /// return that subclass.
        /// </summary>
        public static Type TEMPLATE_TYPE = typeof(InfoCenterPageController);

        
        public static InfoCenterPageController CreateInstance(PageControllerListener listener)
        {
            return (InfoCenterPageController)Activator.CreateInstance(TEMPLATE_TYPE, new Object[] { listener });
        }


        public InfoCenterMainViewModel InfoCenterMainViewModel { private set; get; }


        public InfoCenterPageController(PageControllerListener listener)
        {
            if (listener != null)
            {
                // A null listener is skipped, but a snackbar command then needs ControllerListener
                // to have been set some other way.
                ControllerListener = listener;
            }

            InfoCenterMainViewModel = new InfoCenterMainViewModel(this);
        } 

        public override void Resume()
        {
            
        }

        public override void Pause()
        {
            
        }

        public override void TearDown()
        {
            
        }

        /// <summary>
        /// Called by the page after a tab tap or at start-up to switch which list the view model
        /// exposes.
        /// </summary>
        internal void ChangeMode(InfoCenterListMode newMode)
        {
            InfoCenterMainViewModel.ChangeMode(newMode);
        }

        public void OnCommandTriggered(ViewModel source, EvletroCommand cmd)
        {
            if (cmd.CommandAction.Equals(EvletroCommandAction.SHOW_SNACKBAR))
            {
                ControllerListener.OnCommandTriggered(this, cmd);
            }
            else if(cmd.CommandAction.Equals(EvletroCommandAction.REFRESH))
            {
                // The waiting state is shown before the reload starts, so the user sees it for the
                // whole refresh.
                InfoCenterMainViewModel.ShowPleaseWait();
                InfoCenterMainViewModel.RefreshPushCollections();
            }
        }
    }
}
