/*
 * Tests the request factories and extensions without any network. It checks the method and
 * relative URI, query strings, the JSON body and content type, the bearer header, and that GET
 * rejects a body.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using QuariLio.Common.Http.Request;
using QuariLio.Common.Http.Request.Extensions;
using Xunit;

namespace QuariLio.Common.Tests
{
    public class RequestTests
    {
        [Fact]
        public void BuildersSetMethodAndUri()
        {
            // Leading and trailing slashes are trimmed from the path.
            var get = RequestBuilder.Get("/users/1/");
            Assert.Equal((HttpMethod.Get, "users/1"), (get.Method, get.RequestUri.OriginalString));
            Assert.Equal(HttpMethod.Put, RequestBuilder.Put("users").Method);
            Assert.Equal(HttpMethod.Patch, RequestBuilder.Patch("users").Method);
            Assert.Equal(HttpMethod.Delete, RequestBuilder.Delete("users").Method);
            var query = new Dictionary<string, string> { { "name", "Jana" }, { "page", "2" } };
            // Pairs are appended in dictionary order and joined with &.
            Assert.Equal("users?name=Jana&page=2", RequestBuilder.Get("users", query).RequestUri.OriginalString);
            var post = RequestBuilder.Post("users", query);
            Assert.Equal((HttpMethod.Post, "users?name=Jana&page=2"), (post.Method, post.RequestUri.OriginalString));
        }

        [Fact]
        public async Task AddModelWritesJsonBodyAndAddTokenTheBearerHeader()
        {
            var request = RequestBuilder.Post("users").AddModel(new { Name = "Jana" }).AddToken("secret");
            Assert.Equal("application/json", request.Content.Headers.ContentType.MediaType);
            // Property names keep their declared PascalCase; no camelCase conversion is applied.
            Assert.Equal("{\"Name\":\"Jana\"}", await request.Content.ReadAsStringAsync());
            Assert.Equal("Bearer secret", request.Headers.Authorization.ToString());
        }

        [Fact]
        public void AddModelOnGetThrows()
        {
            // A body on GET fails with a plain Exception, and Assert.Throws requires that exact
            // type.
            var error = Assert.Throws<Exception>(() => RequestBuilder.Get("users").AddModel(new { Name = "Jana" }));
            Assert.Equal("GET request cannot have body.", error.Message);
        }
    }
}
