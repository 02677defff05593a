using System.Collections.Generic;
using System.Globalization;

namespace Com.Evletro.Common.I18n
{
    /// <summary>
    /// The app's texts by key, for the current language. Texts is filled when the texts are
    /// loaded; a key without text stands for itself.
    /// </summary>
    public static class I18n
    {
        public static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

        public static string LANGUAGE { get; set; } = "de";

        public static CultureInfo CULTURE { get; set; } = new CultureInfo("de-DE");

        public static bool Has(string key) => key != null && Texts.ContainsKey(key);

        /// <summary>
        /// The text of the key; without one the default text, else the key itself.
        /// </summary>
        public static string Get(string key, string defaultText = null) =>
            key != null && Texts.TryGetValue(key, out var text) ? text : defaultText ?? key;
    }
}
