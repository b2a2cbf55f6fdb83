/*
 * Checks how the API call wrapper handles failing calls, based on resiliency settings read from
 * configuration under the client's section. Without settings, a failure makes one call and is
 * thrown to the caller. When retry is allowed, a failed call is retried and a final failure yields
 * null.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    public class ApiCallWrapperTests
    {
        /// <summary>
        /// Builds a wrapper over in-memory settings and a logger that discards its output.
        /// </summary>
        static ApiCallWrapper Wrapper(Dictionary<string, string> settings) =>
            new ApiCallWrapper(new ConfigurationBuilder().AddInMemoryCollection(settings).Build(), NullLogger<IApiCallWrapper>.Instance);

        [Fact]
        public async Task WithoutResiliencySettingsAFailureRunsOnceAndReachesTheCaller()
        {
            var calls = 0;
            var wrap = Wrapper(new Dictionary<string, string>());

            // With no settings at all, the exception is not caught.
            await Assert.ThrowsAsync<InvalidOperationException>(() => wrap.ExAsync<string>(() => { calls++; throw new InvalidOperationException(); }));
            Assert.Equal(1, calls);
        }

        [Fact]
        public async Task OptedInCallsAreRetriedAndAFinalFailureBecomesNull()
        {
            var wrap = Wrapper(new Dictionary<string, string>
            {
                ["ApiClient.ILorsaRioClient:Resiliency:AllowRetry"] = "true",
                ["ApiClient.ILorsaRioClient:Resiliency:RetryCount"] = "1",
            });

            var calls = 0;
            // The first call throws and the second succeeds, so with RetryCount 1 the result comes
            // from the second call.
            var result = await wrap.ExAsync(() => ++calls == 1 ? throw new InvalidOperationException() : Task.FromResult("second try"));
            Assert.Equal(("second try", 2), (result, calls));

            calls = 0;
            Assert.Null(await wrap.ExAsync<string>(() => { calls++; throw new InvalidOperationException(); }));
            // With RetryCount 1, a call that keeps failing runs twice in all before null is
            // returned.
            Assert.Equal(2, calls);

            calls = 0;
            // Passing false for retryOnException stops the retry, but the failure still yields
            // null rather than throwing.
            Assert.Null(await wrap.ExAsync<string>(() => { calls++; throw new InvalidOperationException(); }, retryOnException: false));
            Assert.Equal(1, calls);
        }
    }
}
