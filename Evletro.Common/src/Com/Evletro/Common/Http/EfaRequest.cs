using System.IO;
using System.Text;
using System.Web;
using Com.Evletro.Common.Efa.Basic;
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util.Config;
using Newtonsoft.Json.Linq;

namespace Com.Evletro.Common.Http
{
    /// <summary>
    /// A GET to the active EFA backend (XML_&lt;NAME&gt;_REQUEST with outputFormat=JSON) and the
    /// parsing of its points and lines.
    /// </summary>
    public abstract class EfaRequest : HttpGetRequest
    {
        /// <summary>
        /// The active EFA's base URL, the request name, language, JSON output, the given parameters,
        /// the rider's EFA settings and the config's additional ones.
        /// </summary>
        protected string GenerateEfaUrl(string requestName, string parameters)
        {
            EfaConfig efa = ProfileManager.Instance.GetActiveEfa();
            string url = efa.BaseUrl.TrimEnd('/') + "/" + requestName + "?" + efa.GetLanguageParameter(true) + "&outputFormat=JSON";
            if (!string.IsNullOrEmpty(parameters)) url += "&" + parameters;
            string settings = SettingsHelper.GetEfaParameterString();
            if (settings.Length > 0) url += "&" + settings;
            string additional = GenerateAdditionalParameterString();
            if (!string.IsNullOrEmpty(additional)) url += "&" + additional;
            return url;
        }

        /// <summary>
        /// Percent-encodes a value in the active EFA's URLEncoding ("UTF-8", "ISO_8859_1", ...).
        /// </summary>
        protected static string Encode(string value) =>
            HttpUtility.UrlEncode(value ?? "", Encoding.GetEncoding(ProfileManager.Instance.GetActiveEfa().URLEncoding.Replace('_', '-')));

        protected JObject ReadJson()
        {
            using (var reader = new StreamReader(InputStream))
            {
                return JObject.Parse(reader.ReadToEnd());
            }
        }

        public static Odv ParseOdv(JObject point)
        {
            var odv = new Odv
            {
                Id = (string)point["id"],
                Name = (string)point["name"],
                PlaceName = (string)point["place"],
                Area = (string)point["area"],
                Type = (string)point["type"],
            };
            odv.AdditionalStopInfo.GlobalId = (string)point["gid"];
            odv.AdditionalStopInfo.PointGlobalId = (string)point["pointGid"];
            return odv;
        }

        /// <summary>
        /// A line from an EFA "mode" object; its id is the diva line without the branch prefix.
        /// </summary>
        public static Line ParseLine(JObject mode)
        {
            var diva = (JObject)mode["diva"];
            string branch = (string)diva["branch"];
            return new Line
            {
                Name = (string)mode["name"],
                Number = (string)mode["number"],
                MotType = (int)mode["type"],
                MotCode = (int)mode["code"],
                DestinationText = (string)mode["destination"],
                Description = (string)mode["desc"],
                Branch = branch,
                Id = ((string)diva["line"]).Substring(branch.Length),
                Direction = (string)diva["dir"],
                Project = (string)diva["project"],
                Net = (string)diva["network"],
            };
        }
    }
}
