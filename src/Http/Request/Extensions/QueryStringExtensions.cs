/*
 * Appends a query string: each pair becomes key=value, and the pairs are joined with & after a ?.
 * For example, "items" with page=2 and size=10 gives "items?page=2&size=10". Keys and values are
 * written as given, and an empty dictionary leaves "items?".
 */
using System.Collections.Generic;
using System.Linq;

namespace QuariLio.Common.Http.Request.Extensions
{
    public static class QueryStringExtensions
    {
        private static string _buildQuery(Dictionary<string, string> queryParams) => string.Join('&', queryParams.Select(p => $"{p.Key}={p.Value}"));
        public static string AddQuery(this string uri, Dictionary<string, string> queryParams) => $"{uri}?{_buildQuery(queryParams)}";
    }
}
