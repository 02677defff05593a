/*
 * Gets a request's outcome: OnResponseReceived after parsing, and OnAborted by default on failure.
 */
namespace Com.Evletro.Common.Http
{
    public interface IHttpListener
    {
        void OnResponseReceived(HttpRequest request);
        void OnContentUpdate(HttpRequest request, object newParsedObject);
        void OnAborted(HttpRequest request);
    }
}
