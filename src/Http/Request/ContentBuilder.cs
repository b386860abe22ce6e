/*
 * Serialises an object to a UTF-8 application/json body with default System.Text.Json options.
 * Property names are therefore written as declared in C#, not camel-cased.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace QuariLio.Common.Http.Request
{
    internal class ContentBuilder
    {
        public static StringContent BuildJsonContent(object obj)
        {
            return new StringContent(JsonSerializer.Serialize(obj), Encoding.UTF8, "application/json");
        }
    }
}
