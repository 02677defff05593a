using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Newtonsoft.Json.Linq;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// The stops of a line in its direction, in order (XML_STOPSEQCOORD_REQUEST). The line is sent
    /// as its EFA key "net:branch+id:supplement:direction:project".
    /// </summary>
    public class StopSequenceRequest : EfaRequest
    {
        private readonly Line _line;
        private readonly string _lineReqType;
        private readonly DateTime _dateTime;

        /// <summary>
        /// The line as the EFA names it in the requested direction; it keeps the tags of the
        /// requested line.
        /// </summary>
        public Line Line { get; private set; }

        public List<Odv> Stops { get; private set; }

        public StopSequenceRequest(Line line, string lineReqType, DateTime dateTime, IHttpListener listener)
        {
            _line = line;
            _lineReqType = lineReqType;
            _dateTime = dateTime;
            HttpListener = listener;
        }

        protected override string GenerateUrl() =>
            GenerateEfaUrl("XML_STOPSEQCOORD_REQUEST",
                "line=" + Encode(_line.Net + ":" + _line.Branch + _line.Id + "::" + _line.Direction + ":" + _line.Project)
                + "&lineReqType=" + _lineReqType
                + "&itdDate=" + _dateTime.ToString("yyyyMMdd", CultureInfo.InvariantCulture)
                + "&itdTime=" + _dateTime.ToString("HHmm", CultureInfo.InvariantCulture));

        protected override void HandleResponse()
        {
            if (!IsActive) return;
            var sequence = (JObject)ReadJson()["stopSequence"];
            Line = sequence["mode"] is JObject mode ? ParseLine(mode) : _line.Copy();
            Line.Tags = new List<string>(_line.Tags);
            Stops = ((JArray)sequence["stops"]).Select(p => ParseOdv((JObject)p)).ToList();
            HttpListener?.OnResponseReceived(this);
        }
    }
}
