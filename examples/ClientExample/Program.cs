/*
 * Console program that resolves an ApiClient from appsettings.json through dependency injection,
 * then runs customer calls in order: two creates, a paged list, a read, an update and a lookup of
 * an unknown ID. The read uses the ID from the first create, and the update sends back the entity
 * that was read. It returns 0 when the unknown ID raises NotFoundException and 1 when that ID is
 * found.
 */
using CYTARIX.Api.Core.Extensions;
using CYTARIX.Client;
using CYTARIX.Client.Exceptions;
using CYTARIX.Client.Extensions;
using CYTARIX.Client.Model.Customers;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace CYTARIX.Examples.Client
{
    /// <summary>
    /// Registers the client from appsettings.json and runs the customer calls against the API
    /// named by Performance:Client:EnvironmentUrls.
    /// </summary>
    public class Program
    {
        // Stands for the bearer token a caller already holds; each call sends it.
        private const string Token = "example-token";

        public static async Task<int> Main(string[] args)
        {
            var configuration = new ConfigurationBuilder()
                .SetBasePath(AppContext.BaseDirectory)
                .AddJsonFile("appsettings.json", optional: false)
                .Build();

            var services = new ServiceCollection();
            services.AddApiCore();
            services.AddPerformanceClient(configuration);
            // GetRequiredService throws if the registrations above did not add ApiClient.
            var client = services.BuildServiceProvider().GetRequiredService<ApiClient>();

            var first = (await client.Customer.Create(new Customer { Name = "Northwind", EmailAddress = "ops@northwind.example" }, Token)).Entity;
            Console.WriteLine($"Created {first.ID} {first.Name}");
            var second = (await client.Customer.Create(new Customer { Name = "Contoso", EmailAddress = "ops@contoso.example" }, Token)).Entity;
            Console.WriteLine($"Created {second.ID} {second.Name}");

            var page = await client.Customer.List(Token, 1, 10);
            Console.WriteLine($"Listed {page.RowCount} customers: {string.Join(", ", page.Results.Select(c => c.Name))}");

            var read = (await client.Customer.GetByID(Token, first.ID)).Entity;
            Console.WriteLine($"Read {read.ID} {read.Name} {read.EmailAddress}");

            // Only Name changes on the object read back, so Update is sent every other field as it
            // came from the server, including the ID.
            read.Name = "Northwind Traders";
            var updated = (await client.Customer.Update(read, Token)).Entity;
            Console.WriteLine($"Updated {updated.ID} {updated.Name}");

            // A fresh random GUID should match no customer, so reaching the next line means the
            // lookup succeeded when it should not have, and the program exits with 1.
            try
            {
                await client.Customer.GetByID(Token, Guid.NewGuid().ToString());
                Console.WriteLine("Unknown id was found");
                return 1;
            }
            catch (NotFoundException ex)
            {
                Console.WriteLine($"{ex.GetType().Name}: {ex.Message}");
            }

            return 0;
        }
    }
}
