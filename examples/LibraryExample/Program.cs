// The shared client library (009) as another caller uses it: a service collection with
// AddLorsaRioApiClient and the API's base address, a log-in, then calls of the library's services,
// each printed with what came back.
//   dotnet run --project examples/LibraryExample [-- <API base address>]
// Without a base address it first starts the back-end stand-in (stubs/BackEnd) on a free port.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.FeatureManagement;
using SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

namespace LibraryExample;

public static class Program
{
    public static async Task Main(string[] args)
    {
        var baseAddress = args.FirstOrDefault();
        if (baseAddress is null)
        {
            var server = await BackEnd.BackEndServer.StartAsync(0);
            baseAddress = server.Urls.First() + "/";
        }

        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string>
        {
            ["ApiClient.ILorsaRioClient:BaseAddress"] = baseAddress,
        }).Build();
        var services = new ServiceCollection().AddLogging().AddLorsaRioApiClient(configuration);
        services.AddFeatureManagement(configuration);
        services.AddStateManagement<InMemoryStateManager, InMemoryStateManager>();
        var provider = services.BuildServiceProvider();

        var login = await provider.GetRequiredService<ILoginService>().LoginUserAsync(new LoginRequestModel { UserName = "jsmith", Password = "Sunny-Day-2024" });
        Print("Log in as jsmith", login.Successful, login.Messages);
    }

    private static void Print(string call, bool successful, IEnumerable<string> messages, object value = null) =>
        Console.WriteLine($"{call}: {(successful ? "ok" : "failed")} {string.Join(" ", messages ?? Enumerable.Empty<string>())} {value}".TrimEnd());
}
