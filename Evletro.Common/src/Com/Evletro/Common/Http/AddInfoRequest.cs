/*
 * Builds the request with one filterSubnetwork parameter per subnetwork, each encoded in the
 * active EFA's URL encoding, and appends the EFA config's AddInfo_AdditionalParameters.
 * HandleResponse turns each entry of addInfo.infos into a Note, then tells the listener. For each
 * note the line modes are parsed and also reduced to distinct keys of network, branch and line id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Profile;
using Newtonsoft.Json.Linq;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// The current and coming traffic notes of the given subnetworks (XML_ADDINFO_REQUEST), each
    /// with its validity and the lines and stops it concerns.
    /// </summary>
    public class AddInfoRequest : EfaRequest
    {
        private readonly List<string> _subnetworks;

        public List<Note> Notes { get; private set; }

        public AddInfoRequest(List<string> subnetworks, IHttpListener listener)
        {
            // A null list gives no filter parameters at all.
            _subnetworks = subnetworks ?? new List<string>();
            HttpListener = listener;
        }

        protected override string GenerateUrl() =>
            GenerateEfaUrl("XML_ADDINFO_REQUEST", string.Join("&", _subnetworks.Select(s => "filterSubnetwork=" + Encode(s))));

        protected override string GenerateAdditionalParameterString() =>
            ProfileManager.Instance.GetActiveEfa().AddInfo_AdditionalParameters;

        protected override void HandleResponse()
        {
            // When IsActive is false the response is neither parsed nor passed to the listener.
            if (!IsActive) return;
            Notes = ((JArray)ReadJson()["addInfo"]["infos"]).Select(i => ParseNote((JObject)i)).ToList();
            HttpListener?.OnResponseReceived(this);
        }

        private static Note ParseNote(JObject info)
        {
            // Each line's data is read from the "mode" object of its entry; a missing priority
            // becomes "normal" below.
            var lines = ((JArray)info["lines"]).Select(l => ParseLine((JObject)l["mode"])).ToList();
            // ParseLine strips the branch from the diva line, so Branch + Id rebuilds it: diva
            // line "90001" with branch "9" and network "net" gives the key "net:90001".
            return new Note
            {
                Type = (string)info["type"],
                Priority = (string)info["priority"] ?? "normal",
                Header = (string)info["title"],
                Text = (string)info["text"],
                ValidFrom = (DateTime)info["validFrom"],
                ValidTo = (DateTime)info["validTo"],
                Lines = lines,
                LineKeys = lines.Select(l => l.Net + ":" + l.Branch + l.Id).Distinct().ToList(),
                StopIds = info["stops"].ToObject<List<string>>(),
            };
        }
    }
}
