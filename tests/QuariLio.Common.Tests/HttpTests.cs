/*
 * Runs RestService and AuthorizedRestService against a fresh stub on a free port in each test, so
 * ids start at 1 every time. The tests check the (result, problem) tuples, the exception on 401,
 * that the token is sent, and reading the stub's lower-case JSON.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using QuariLio.Common.Http;
using QuariLio.Common.Http.Request;
using QuariLio.Common.Http.Request.Extensions;
using QuariLio.Common.Http.Response.Extensions;
using Stubs;
using Xunit;

namespace QuariLio.Common.Tests
{
    public class HttpTests
    {
        /// <summary>
        /// These models use PascalCase properties while the stub writes lower-case names, so
        /// reading depends on case-insensitive matching.
        /// </summary>
        public class User
        {
            public int Id { get; set; }
            public string Name { get; set; }
        }

        public class Problem
        {
            public string Title { get; set; }
            public int Status { get; set; }
        }

        [Fact]
        public async Task RestServiceReadsResponseOrProblem()
        {
            // With no token, the stub skips its Authorization check.
            using var api = new RestApiStub(RestApiStub.FreePort());
            var service = new RestService(api.Endpoint);

            var (user, error) = await service.SendAndReadAsAsync<User, Problem>(RequestBuilder.Post("users").AddModel(new User { Name = "Jana" }));
            Assert.Equal((1, "Jana"), (user.Id, user.Name));
            Assert.Null(error);

            (user, error) = await service.SendAndReadAsAsync<User, Problem>(RequestBuilder.Post("users").AddModel(new User { Name = "" }));
            Assert.Null(user);
            Assert.Equal(("Name is required", 400), (error.Title, error.Status));

            (user, error) = await service.SendAndReadAsAsync<User, Problem>(RequestBuilder.Get("users/9"));
            Assert.Null(user);
            Assert.Equal(("User not found", 404), (error.Title, error.Status));
        }

        [Fact]
        public async Task UnauthorizedCallThrows()
        {
            using var api = new RestApiStub(RestApiStub.FreePort(), "secret");
            // ThrowsAsync<Exception> passes only for the exact base Exception type, not for a
            // subclass.
            var error = await Assert.ThrowsAsync<Exception>(() => new RestService(api.Endpoint).SendAsync(RequestBuilder.Get("users/1")));
            Assert.Equal("Unauthorized API call.", error.Message);
        }

        [Fact]
        public async Task AuthorizedRestServiceSendsTheToken()
        {
            using var api = new RestApiStub(RestApiStub.FreePort(), "secret");
            var service = new AuthorizedRestService(api.Endpoint, "secret");

            var (created, _) = await service.SendAndReadAsAsync<User, Problem>(RequestBuilder.Post("users").AddModel(new User { Name = "Jana" }));
            // SendAsync returns the raw response, and ReadAsAsync reads its body separately.
            var response = await service.SendAsync(RequestBuilder.Get($"users/{created.Id}"));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("Jana", (await response.ReadAsAsync<User>()).Name);

            // A missing id still comes back as a 404 problem when the token is sent.
            var (missing, error) = await service.SendAndReadAsAsync<User, Problem>(RequestBuilder.Get("users/9"));
            Assert.Null(missing);
            Assert.Equal(404, error.Status);
        }

        [Fact]
        public async Task ReadAsAsyncReadsCamelCaseJson()
        {
            using var api = new RestApiStub(RestApiStub.FreePort());
            var service = new RestService(api.Endpoint);
            await service.SendAsync(RequestBuilder.Post("users").AddModel(new User { Name = "Jana" }));

            // The query is written into the path itself instead of using the dictionary overload,
            // and the stub reads it from the query string.
            var response = await service.SendAsync(RequestBuilder.Get("users?name=Jana"));
            var users = await response.ReadAsAsync<User[]>();
            Assert.Equal((1, "Jana"), (users[0].Id, users[0].Name));
        }
    }
}
