/*
 * Sends the typed text as a stop-finder query. Once Deliver passes the answer on the main thread,
 * it parses the answer's points into Odvs, best first, and then tells the listener.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Newtonsoft.Json.Linq;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// The points whose name matches the typed text (XML_STOPFINDER_REQUEST), best first.
    /// </summary>
    public class StopFinderRequest : EfaRequest
    {
        private readonly string _text;

        public List<Odv> Odvs { get; private set; }

        public StopFinderRequest(string text, IHttpListener listener)
        {
            _text = text;
            HttpListener = listener;
        }

        protected override string GenerateUrl() =>
            GenerateEfaUrl("XML_STOPFINDER_REQUEST", "type_sf=any&name_sf=" + Encode(_text));

        protected override void HandleResponse()
        {
            if (!IsActive) return;
            // A missing stopFinder or points key throws here; Deliver logs the exception and calls
            // HandleError instead, so the listener hears no OnResponseReceived.
            Odvs = ((JArray)ReadJson()["stopFinder"]["points"]).Select(p => ParseOdv((JObject)p)).ToList();
            HttpListener?.OnResponseReceived(this);
        }
    }
}
