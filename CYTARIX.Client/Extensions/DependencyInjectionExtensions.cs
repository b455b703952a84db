/*
 * Registers the API client in a service collection. It adds the configuration, the options, a
 * singleton UrlFactory and either a named HttpClient or a fixed test client factory, then every
 * controller and ApiClient as singletons. The public overload builds the options from
 * configuration and calls the internal one, which tests use to inject an HttpClient.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using CYTARIX.Client.Controllers;
using CYTARIX.Client.Factories;
using CYTARIX.Client.Registration;
using System;
using System.Net.Http;

namespace CYTARIX.Client.Extensions
{
    public static class DependencyInjectionExtensions
    {
        /// <summary>
        /// Options come from PerformanceClientOptions.CreateDefault, so callers outside the
        /// assembly cannot pass their own options or a test client.
        /// </summary>
        public static IServiceCollection AddPerformanceClient(this IServiceCollection services,
            IConfiguration configuration)
        {
            return services.AddPerformanceClient(
                    configuration: configuration,
                    options: PerformanceClientOptions.CreateDefault(configuration: configuration));
        }

        /// <summary>
        /// A non-null testHttpClient replaces the named-client setup completely.
        /// </summary>
        internal static IServiceCollection AddPerformanceClient(this IServiceCollection services,
            IConfiguration configuration,
            PerformanceClientOptions options,
            HttpClient testHttpClient = null)
        {
            // A null configuration is simply not registered, and the options are still added.
            if (configuration != null)
            {
                //Add IConfiguration to Dependency Injection
                services.AddSingleton<IConfiguration>(sp => configuration);
            }

            //Add PerformanceClientOptions to Dependency Injection
            services.AddSingleton<PerformanceClientOptions>(sp => options);

            //Add UrlFactory to Dependency Injection
            services.AddSingleton<UrlFactory>(sp =>
                new UrlFactory(
                    performanceClientOption: sp.GetRequiredService<PerformanceClientOptions>()));

            //Add HttpClient to Dependency Injection
            if (testHttpClient == null)
            {
                // The delegate runs each time a client with this name is created. UrlFactory is a
                // singleton, so its checks run once, when the first client resolves it.
                services.AddHttpClient(ApiController.HttpClientName, (serviceProvider, client) =>
                {
                    var urlFactory = serviceProvider.GetRequiredService<UrlFactory>();
                    var performanceClientOption = serviceProvider.GetRequiredService<PerformanceClientOptions>();
                    // Asks for the non-generic ILogger. When none is registered, GetService
                    // returns null and the log line is skipped.
                    var logger = serviceProvider.GetService<Microsoft.Extensions.Logging.ILogger>();

                    if (logger != null)
                    {
                        logger.LogWarning($"Found API Client environment {performanceClientOption.Environment} with url {urlFactory.GetUrl()}");
                    }
                    // new Uri throws UriFormatException if the configured URL is not an absolute
                    // URI.
                    client.BaseAddress = new Uri(urlFactory.GetUrl());
                });
            }
            else
            {
                // No named client is registered here, so every controller gets the same test
                // HttpClient through this factory.
                services.AddSingleton<IHttpClientFactory>(sp => new TestClientFactory(testHttpClient));
            }

            //Add all Controllers via Dependency Injection
            services.AddSingleton<AnalysisController>();
            // Each controller is a singleton, so one instance of each is shared by everything
            // resolved from this container.
            services.AddSingleton<ApplicationController>();
            services.AddSingleton<BillingPortalController>();
            services.AddSingleton<ApiKeyController>();
            services.AddSingleton<CustomerController>();
            services.AddSingleton<CustomerContactController>();
            services.AddSingleton<ErrorController>();
            services.AddSingleton<PublicCustomerContactController>();
            services.AddSingleton<PublicEnterpriseContactController>();
            services.AddSingleton<EnvironmentController>();
            services.AddSingleton<GetStartedController>();
            services.AddSingleton<LoginController>();
            services.AddSingleton<MachineController>();
            services.AddSingleton<MetaController>();
            services.AddSingleton<ProfilerController>();
            services.AddSingleton<PullRequestsController>();
            services.AddSingleton<ProblemDescriptionController>();
            services.AddSingleton<TracesController>();
            services.AddSingleton<UserController>();
            services.AddSingleton<UserKnowledgeMilestoneController>();
            services.AddSingleton<RoleController>();
            services.AddSingleton<CardController>();
            services.AddSingleton<CalculationController>();
            services.AddSingleton<CouponController>();
            services.AddSingleton<InvoiceController>();
            services.AddSingleton<PaymentIntentController>();
            services.AddSingleton<PaymentMethodController>();
            services.AddSingleton<PlanController>();
            services.AddSingleton<PriceController>();
            services.AddSingleton<ProductController>();
            services.AddSingleton<SubscriptionController>();
            services.AddSingleton<ApiClient>();


            // Returns the same collection so calls can be chained.
            return services;
        }

        internal class TestClientFactory : IHttpClientFactory
        {
            private readonly HttpClient _testHttpClient;
            public TestClientFactory(HttpClient testHttpClient)
            {
                _testHttpClient = testHttpClient;
            }
            /// <summary>
            /// Ignores name and returns the same instance on every call.
            /// </summary>
            public HttpClient CreateClient(string name)
            {
                return _testHttpClient;
            }
        }
    }
}
