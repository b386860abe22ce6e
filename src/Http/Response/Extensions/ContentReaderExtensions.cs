/*
 * Reads a response body as text and deserializes it with System.Text.Json, matching camelCase JSON
 * names to properties. An empty body makes Deserialize throw JsonException.
 */
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace QuariLio.Common.Http.Response.Extensions
{
    public static class ContentReaderExtensions
    {
        public static async Task<T> ReadAsAsync<T>(this HttpResponseMessage response) 
        {
            var json = await response.Content.ReadAsStringAsync();
            return JsonSerializer.Deserialize<T>(json, new JsonSerializerOptions{
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
            });
        }
    }
}
