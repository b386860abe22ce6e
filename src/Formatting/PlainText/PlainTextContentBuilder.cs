/*
 * Renders plain text by appending a CRLF line ending to the content. Bold is the exception: it
 * adds nothing, so bold text runs on into the next piece. No escaping or markup is applied.
 */
using System.Collections.Generic;

namespace QuariLio.Common.Formatting.PlainText
{
    internal class PlainTextContentBuilder : IContentBuilder
    {
        readonly Dictionary<ContentType, string> _lineBreak = new Dictionary<ContentType, string>
        {
            { ContentType.Heading1, "\r\n" },
            { ContentType.Paragraph, "\r\n" },
            { ContentType.Bold, "" },
            { ContentType.LineBreak, "\r\n" },
        };

        public string Build(ContentType type, string content)
        {
            // For example, Heading1 "Title" gives "Title\r\n". A ContentType missing from the map
            // throws KeyNotFoundException.
            return content + _lineBreak[type];
        }
    }
}
