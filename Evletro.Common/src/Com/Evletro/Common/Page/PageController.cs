namespace Com.Evletro.Common.Page
{
    /// <summary>
    /// Base of the page controllers; commands go up to the page through ControllerListener.
    /// </summary>
    public abstract class PageController
    {
        public PageControllerListener ControllerListener { get; set; }

        public virtual void Pause()
        {
        }

        public virtual void Resume()
        {
        }

        public virtual void TearDown()
        {
        }
    }
}
