/*
 * Runs the library end to end against an in-memory stub API that demands a bearer token. It
 * creates users, reads them back by id and by name query, and shows a call without the token
 * failing. It then merges the results into an Id-keyed observable collection and prints that
 * collection as HTML and as plain text. Later steps use `first` and `named`, so the create loop
 * must run first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using QuariLio.Common.Collections;
using QuariLio.Common.DateTimeUtils;
using QuariLio.Common.Formatting;
using QuariLio.Common.Http;
using QuariLio.Common.Http.Request;
using QuariLio.Common.Http.Request.Extensions;
using Stubs;

namespace QuariLio.Common.Example
{
    public class User : IObservableObject<User, int>
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public bool Changed(User other) => Name != other.Name;
    }

    public class Problem
    {
        public string Title { get; set; }
    }

    public static class Program
    {
        public static async Task Main()
        {
            using var api = new RestApiStub(RestApiStub.FreePort(), "secret");
            var service = new AuthorizedRestService(api.Endpoint, "secret");

            // The stub rejects an empty name with 400 and a problem body, so the third pass prints
            // the error title. The first two names get ids 1 and 2.
            foreach (var name in new[] { "Jana", "Petr", "" })
            {
                var (user, error) = await service.SendAndReadAsAsync<User, Problem>(RequestBuilder.Post("users").AddModel(new User { Name = name }));
                Console.WriteLine(error == null ? $"Created user {user.Id}: {user.Name}" : $"Not created: {error.Title}");
            }
            var (first, _) = await service.SendAndReadAsAsync<User, Problem>(RequestBuilder.Get("users/1"));
            Console.WriteLine($"User 1 is {first.Name}");
            // The stub matches the name exactly and returns an array, so named[0] is the second
            // created user, id 2.
            var (named, _) = await service.SendAndReadAsAsync<User[], Problem>(RequestBuilder.Get("users", new Dictionary<string, string> { { "name", "Petr" } }));
            Console.WriteLine($"Users named Petr: {named.Length}, id {named[0].Id}");

            try
            {
                // A plain RestService sends no token, so the stub answers 401, which the service
                // raises as an exception.
                await new RestService(api.Endpoint).SendAsync(RequestBuilder.Get("users/1"));
            }
            catch (Exception e)
            {
                Console.WriteLine($"Without the token: {e.Message}");
            }

            var users = new ObservableCollection<User> { first, new User { Id = 9, Name = "Old" } };
            // The incoming items are id 1 (renamed) and id 2. As the merge test shows, id 9 is
            // removed, id 1 is replaced and id 2 is added.
            users.Merge<User, int>(new[] { new User { Id = 1, Name = "Jana Nová" }, named[0] });
            Console.WriteLine($"Merged: {string.Join(", ", users.Select(u => u.Name))}");

            var date = DateTimeFactory.FromDateAndTime(new DateTime(2026, 12, 11), Time.At(9, 30));
            foreach (var format in new[] { OutputFormat.Html, OutputFormat.PlainText })
            {
                var report = OutputBuilderFactory.Create(format);
                report.Append(ContentType.Heading1, "Uživatelé");
                // The empty note makes KeyValueNotNull return null, and AppendAll skips nulls, so
                // only the date line is written.
                report.AppendAll(ContentType.LineBreak, Content.KeyValueNotNull("Datum", date), Content.KeyValueNotNull("Poznámka", ""));
                foreach (var user in users)
                {
                    // Plain text adds no line break after Bold, so each id and its name share one
                    // line.
                    report.Append(ContentType.Bold, $"{user.Id} ");
                    report.Append(ContentType.Paragraph, user.Name);
                }
                Console.WriteLine(report.Build());
            }
        }
    }
}
