/*
 * Supplies formatters for reading error bodies: plain JSON, plus one that also accepts
 * application/problem+json. A new list is built on every access.
 */
using System.Collections.Generic;
using System.Net.Http.Formatting;

namespace QuariLio.Common.Http.Error
{
    public static class ErrorMediaFormatters
    {
        public static IEnumerable<MediaTypeFormatter> Formatters {
            get
            {
                return new List<MediaTypeFormatter>()
                {
                    new JsonMediaTypeFormatter(),
                    new JsonProblemMediaTypeFormatter()
                };
            }
        }
    }
}
