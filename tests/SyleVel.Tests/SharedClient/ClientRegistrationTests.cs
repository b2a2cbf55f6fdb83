/*
 * Checks the library's service registration end to end against a fake HTTP handler. A service
 * resolved from the container calls its HTTP client, which the test routes to the fake server. The
 * reply is mapped to a result with messages and a value, and an error reply or an empty one maps
 * to a generic failure. The second test resolves every contract the library registers, once
 * feature management and state management are also added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Http;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Shared.Client.Core;
using SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.BillingDetails;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    public class ClientRegistrationTests
    {
        /// <summary>Stands for the server: answers every request with the next reply and keeps the URIs.</summary>
        class Server : HttpMessageHandler
        {
            /// <summary>
            /// Replies are handed out in the order they were enqueued, one per request.
            /// </summary>
            public readonly Queue<(HttpStatusCode, string)> Replies = new();
            public readonly List<Uri> Requests = new();

            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                Requests.Add(request.RequestUri);
                // Dequeue throws when a request arrives with no reply queued, so each test
                // enqueues before it calls.
                var (status, body) = Replies.Dequeue();
                // RequestMessage is set so that code reading the response can find the request.
                return Task.FromResult(new HttpResponseMessage(status) { RequestMessage = request, Content = new StringContent(body, Encoding.UTF8, "application/json") });
            }
        }

        [Fact]
        public async Task ServiceFromTheLibraryRegistrationReachesItsRefitClientAndMapsTheReply()
        {
            var server = new Server();
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ApiClient.ILorsaRioClient:BaseAddress"] = "http://api.test/LorsaRio/",
            }).Build();
            var services = new ServiceCollection().AddLogging().AddLorsaRioApiClient(configuration);
            // Sets the primary handler of every HttpClient the factory builds, so calls reach the
            // fake server instead of the network.
            services.ConfigureAll<HttpClientFactoryOptions>(o => o.HttpMessageHandlerBuilderActions.Add(b => b.PrimaryHandler = server));
            var service = services.BuildServiceProvider().GetRequiredService<IBillingDetailsService>();

            server.Replies.Enqueue((HttpStatusCode.OK, "{\"successful\":true,\"messages\":[\"ok\"],\"billingDetails\":{\"currentAmountDue\":120.5,\"remainingBalanceAmount\":300,\"paymentPlan\":\"Monthly\",\"customerCareNumber\":\"800-555-0100\"}}"));
            var mapped = await service.GetBillingDetailsAsync(42, "PPA");

            Assert.True(mapped.Successful);
            Assert.Equal(new[] { "ok" }, mapped.Messages);
            // Reply fields are renamed on the mapped value, for example currentAmountDue becomes
            // AmountDue and remainingBalanceAmount becomes RemainingBalance.
            Assert.Equal((120.5m, 300m, "Monthly", "800-555-0100"), (mapped.Value.AmountDue, mapped.Value.RemainingBalance, mapped.Value.PaymentPlan, mapped.Value.CustomerCareNumber));
            // The relative path is joined to the configured base address, and the base address's
            // trailing slash keeps its last segment in the URI.
            Assert.Equal("http://api.test/LorsaRio/Policy/GetBillingsDetailsByPolicyID?policyId=42&product=PPA", server.Requests[0].AbsoluteUri);

            // The first reply is a server error whose body claims success, and the second is an OK
            // with an empty body; both are expected to fail.
            server.Replies.Enqueue((HttpStatusCode.InternalServerError, "{\"successful\":true}"));
            server.Replies.Enqueue((HttpStatusCode.OK, ""));
            foreach (var failed in new[] { await service.GetBillingDetailsAsync(42, "PPA"), await service.GetBillingDetailsAsync(42, "PPA") })
            {
                Assert.False(failed.Successful);
                Assert.Null(failed.Value);
                // Each failure carries only the shared generic error text.
                Assert.Equal(new[] { SharedStrings.Get("Error:Generic") }, failed.Messages);
                Assert.StartsWith("We are currently experiencing issues", failed.Messages[0]);
            }
        }

        [Fact]
        public void EveryContractTheLibraryRegistersResolvesOnceTheAppAddsFeaturesAndState()
        {
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ApiClient.ILorsaRioClient:BaseAddress"] = "http://api.test/LorsaRio/",
            }).Build();
            var services = new ServiceCollection().AddLogging().AddLorsaRioApiClient(configuration);
            services.AddFeatureManagement(configuration);
            services.AddStateManagement<InMemoryStateManager, InMemoryStateManager>();
            var provider = services.BuildServiceProvider();

            // Only contracts from the library's own assembly are checked; Distinct resolves each
            // type once even when it is registered more than once.
            foreach (var contract in services.Select(d => d.ServiceType).Where(t => t.Assembly == typeof(SharedStrings).Assembly).Distinct())
                Assert.NotNull(provider.GetRequiredService(contract));
        }
    }
}
