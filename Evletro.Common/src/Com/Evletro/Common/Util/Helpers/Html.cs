using System.Net;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace Com.Evletro.Common.Util.Helpers
{
    public static class Html
    {
        /// <summary>
        /// Text of simple HTML as spans: b/strong bold, i/em italic, br and the end of p a line
        /// break, other tags dropped, entities decoded.
        /// </summary>
        public static FormattedString GenerateFormattedString(string html)
        {
            var result = new FormattedString();
            bool bold = false, italic = false;
            foreach (Match m in Regex.Matches(html ?? "", @"<(/?)(\w+)[^>]*>|[^<]+"))
            {
                if (!m.Groups[2].Success)
                {
                    var span = new Span { Text = WebUtility.HtmlDecode(m.Value) };
                    if (bold || italic) span.FontAttributes = (bold ? FontAttributes.Bold : 0) | (italic ? FontAttributes.Italic : 0);
                    result.Spans.Add(span);
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool open = m.Groups[1].Value == "";
                if (tag == "b" || tag == "strong") bold = open;
                else if (tag == "i" || tag == "em") italic = open;
                else if (tag == "br" || (tag == "p" && !open)) result.Spans.Add(new Span { Text = "\n" });
            }
            return result;
        }
    }
}
