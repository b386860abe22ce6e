/*
 * JSON formatter that keeps the default JSON media types and adds application/problem+json, so
 * that error responses with that content type can be deserialized.
 */
using System.Net.Http.Formatting;
using System.Net.Http.Headers;

namespace QuariLio.Common.Http.Error
{
    public class JsonProblemMediaTypeFormatter : JsonMediaTypeFormatter
    {
        public JsonProblemMediaTypeFormatter(): base()
        {
            SupportedMediaTypes.Add(new MediaTypeHeaderValue("application/problem+json"));
        }
    }
}
