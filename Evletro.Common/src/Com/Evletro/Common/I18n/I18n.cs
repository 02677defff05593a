using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Newtonsoft.Json;

namespace Com.Evletro.Common.I18n
{
    /// <summary>
    /// The app's texts by key, for the current language. Texts is filled when the texts are
    /// loaded; a key without text stands for itself.
    /// </summary>
    public static class I18n
    {
        public static readonly Dictionary<string, string> Texts = new Dictionary<string, string>();

        /// <summary>
        /// The MessagingCenter message sent after the language was switched at runtime.
        /// </summary>
        public const string LANGUAGE_CHANGED = "LanguageChanged";

        private static Dictionary<string, Dictionary<string, string>> _all = new Dictionary<string, Dictionary<string, string>>();

        public static string LANGUAGE { get; set; } = "de";

        public static CultureInfo CULTURE { get; set; } = new CultureInfo("de-DE");

        /// <summary>
        /// Loads the texts of the language from a strings file ({"de": {key: text}, "en": …});
        /// a language the file lacks falls back to German.
        /// </summary>
        public static void Load(Stream strings, string language)
        {
            _all = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(new StreamReader(strings).ReadToEnd());
            SetLanguage(language);
        }

        /// <summary>
        /// Switches the texts to another language of the loaded file ("sys": the system's).
        /// </summary>
        public static void SetLanguage(string language)
        {
            if (language == "sys")
                language = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
            if (!_all.ContainsKey(language))
                language = "de";
            LANGUAGE = language;
            CULTURE = new CultureInfo(language);
            Texts.Clear();
            foreach (var text in _all[language])
                Texts[text.Key] = text.Value;
        }

        public static bool Has(string key) => key != null && Texts.ContainsKey(key);

        /// <summary>
        /// The text of the key; without one the default text, else the key itself.
        /// </summary>
        public static string Get(string key, string defaultText = null) =>
            key != null && Texts.TryGetValue(key, out var text) ? text : defaultText ?? key;
    }
}
