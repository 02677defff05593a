/*
 * Builds a controller for a base URL and channel by layering the native controller, a callback
 * wrapper and the cross-platform controller.
 */
using Android.Content;
using Android.Runtime;
using Net.Evletro.Push;

namespace Com.Evletro.Push.Droid
{
    public class Factory : IFactoryImpl
    {
        public IController Create(string baseUrl, string channel)
        {
            var controller = ControllerFactory.Instance.Create(baseUrl, channel, Android.App.Application.Context);
            var wrapper = new CallbackController(controller);
            return new Controller(wrapper);
        }
    }
}
