using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using Xunit;

namespace SyleVel.Tests.SharedClient
{
    /// <summary>
    /// The shared client as another caller builds it (AddLorsaRioApiClient with the base address),
    /// against the back-end stand-in that the app tests use on 127.0.0.1:5080. Its tests are in the
    /// "App" collection, as they share that server and its store.
    /// </summary>
    public static class LibraryUnderTest
    {
        public static IServiceProvider Services()
        {
            AppUnderTest.StartBackEnd();
            var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
            {
                ["ApiClient.ILorsaRioClient:BaseAddress"] = "http://127.0.0.1:5080/",
            }).Build();
            var services = new ServiceCollection().AddLogging().AddLorsaRioApiClient(configuration);
            services.AddFeatureManagement(configuration);
            services.AddStateManagement<InMemoryStateManager, InMemoryStateManager>();
            return services.BuildServiceProvider();
        }

        /// <summary>A caller signed in as the user, through the library's own log-in.</summary>
        public static async Task<IServiceProvider> LoggedIn(string userName, string password)
        {
            var services = Services();
            var login = await services.GetRequiredService<ILoginService>().LoginUserAsync(new LoginRequestModel { UserName = userName, Password = password });
            Assert.True(login.Successful, string.Join(" ", login.Messages));
            return services;
        }
    }
}
