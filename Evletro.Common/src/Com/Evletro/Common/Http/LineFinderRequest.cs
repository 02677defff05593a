using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Newtonsoft.Json.Linq;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// The lines of the network (XML_LINELIST_REQUEST), one per line.
    /// </summary>
    public class LineFinderRequest : EfaRequest
    {
        public List<Line> Lines { get; private set; }

        /// <summary>
        /// The period the timetable of the lines is valid in; null when the EFA gives none.
        /// </summary>
        public DateTime[] Validity { get; private set; }

        public LineFinderRequest(IHttpListener listener)
        {
            HttpListener = listener;
        }

        protected override string GenerateUrl() =>
            GenerateEfaUrl("XML_LINELIST_REQUEST", "mergeDir=true");

        protected override void HandleResponse()
        {
            if (!IsActive) return;
            var lineList = ReadJson()["lineList"];
            Lines = ((JArray)lineList["lines"]).Select(l => ParseLine((JObject)l["mode"])).ToList();
            if (lineList["validity"] is JObject validity)
                Validity = new[] { (DateTime)validity["from"], (DateTime)validity["to"] };
            HttpListener?.OnResponseReceived(this);
        }
    }
}
