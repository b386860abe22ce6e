/*
 * Renders one piece of content as HTML. The content is HTML-encoded first, then either wrapped in
 * an opening and closing tag or, for unpaired tags, followed by a single void tag.
 */
using System.Collections.Generic;
using System.Net;

namespace QuariLio.Common.Formatting.Html
{
    internal class HtmlContentBuilder : IContentBuilder
    {
        /// <summary>
        /// A ContentType missing from these maps makes Build throw KeyNotFoundException.
        /// </summary>
        readonly Dictionary<ContentType, string> _tagName = new Dictionary<ContentType, string>
        {
            { ContentType.Heading1, "h1" },
            { ContentType.Paragraph, "p" },
            { ContentType.Bold, "strong" },
            { ContentType.LineBreak, "br" },
        };
        /// <summary>
        /// True wraps the content in the tag; false writes the content first and the tag after it,
        /// as for br.
        /// </summary>
        readonly Dictionary<ContentType, bool> _pairTag = new Dictionary<ContentType, bool>
        {
            { ContentType.Heading1, true },
            { ContentType.Paragraph, true },
            { ContentType.Bold, true },
            { ContentType.LineBreak, false }
        };

        private bool IsPair(ContentType type)
        {
            return _pairTag[type];
        }

        public string Build(ContentType type, string content)
        {
            // Encoding first makes markup in content show as text; for example, Bold "a<b" becomes
            // <strong>a&lt;b</strong>.
            var encoded = WebUtility.HtmlEncode(content);
            if (IsPair(type))
            {
                return $"<{_tagName[type]}>{encoded}</{_tagName[type]}>";
            }
            // For example, LineBreak "x" becomes x<br>.
            return encoded + "<" + _tagName[type] + ">";
        }
    }
}
