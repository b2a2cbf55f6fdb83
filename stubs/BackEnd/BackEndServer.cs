// Back-end stand-in for the app's REST API: builds and starts the server, bound to 127.0.0.1,
// with a store seeded from the data file (seed.json beside the binary unless another is named).
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace BackEnd;

public static class BackEndServer
{
    /// <summary>
    /// The client reads with System.Text.Json, names in any case, enums as names or numbers. The
    /// change-tracking members of the models' base classes are bookkeeping, not data: left out.
    /// </summary>
    public static readonly JsonSerializerOptions Json = Configure(new JsonSerializerOptions(JsonSerializerDefaults.Web));

    /// <summary>The store of the server started last.</summary>
    public static Store Store { get; private set; }

    /// <summary>In-process start (tests); port 0 takes a free port, read back from the app's Urls.</summary>
    public static async Task<WebApplication> StartAsync(int port, string dataFile = null)
    {
        var app = Build(new[] { $"--urls=http://127.0.0.1:{port}" }, dataFile);
        await app.StartAsync();
        return app;
    }

    /// <summary>Port from --urls (its port only: the server listens on 127.0.0.1), else the setting Port, else 5080.</summary>
    public static WebApplication Build(string[] args, string dataFile = null)
    {
        var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
        var urls = builder.Configuration["urls"];
        var port = urls is null ? builder.Configuration.GetValue("Port", 5080) : new Uri(urls.Split(';')[0].Replace("*", "localhost").Replace("+", "localhost")).Port;
        builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.Services.ConfigureHttpJsonOptions(o => Configure(o.SerializerOptions));

        var store = Store.Load(dataFile ?? builder.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json"));
        builder.Services.AddSingleton(store);
        var app = builder.Build();
        Store = store;

        // One request at a time: the store is plain lists, changed in place.
        var gate = new SemaphoreSlim(1, 1);
        app.Use(async (context, next) =>
        {
            await gate.WaitAsync();
            try { await next(); } finally { gate.Release(); }
        });
        AccountRoutes.Map(app, store);
        PolicyRoutes.Map(app, store);
        PaymentRoutes.Map(app, store);
        AutoPayRoutes.Map(app, store);
        ProfileRoutes.Map(app, store);
        ServiceRoutes.Map(app, store);
        ClaimsRoutes.Map(app, store);
        LookupRoutes.Map(app, store);
        QuoteRoutes.Map(app, store);
        Click2ChatRoutes.Map(app, store);
        ReinstatementRoutes.Map(app, store);
        EndorsementRoutes.Map(app, store);
        HouseholdRoutes.Map(app, store);
        PreferenceRoutes.Map(app, store);
        ESignatureRoutes.Map(app, store);
        AppUtilityRoutes.Map(app, store);
        LoginRoutes.Map(app, store);
        PolicyExtraRoutes.Map(app, store);
        DocumentRoutes.Map(app, store);
        EndorsementPaymentRoutes.Map(app, store);
        RoadsideRoutes.Map(app, store);
        app.Lifetime.ApplicationStarted.Register(() => Console.WriteLine($"Back-end stand-in listening on {string.Join(", ", app.Urls)}"));
        return app;
    }

    private static JsonSerializerOptions Configure(JsonSerializerOptions options)
    {
        options.PropertyNameCaseInsensitive = true;
        options.Converters.Add(new JsonStringEnumConverter(JsonNamingPolicy.CamelCase));
        options.TypeInfoResolver = new DefaultJsonTypeInfoResolver
        {
            Modifiers =
            {
                info =>
                {
                    if (info.Kind != JsonTypeInfoKind.Object) return;
                    foreach (var p in info.Properties.Where(p => (p.AttributeProvider as MemberInfo)?.DeclaringType is { } t
                                                                 && (t == typeof(SyleVel.Models.Root) || t == typeof(SyleVel.Models.ChangeTrackingRoot))).ToList())
                        info.Properties.Remove(p);
                    // An empty list that a new instance of the type already holds is not written: several
                    // models set lists through Set, whose default comparer throws on two lists.
                    var blank = !info.Type.IsAbstract && info.Type.GetConstructor(Type.EmptyTypes) is not null ? Activator.CreateInstance(info.Type) : null;
                    foreach (var p in info.Properties.Where(p => blank is not null && typeof(ICollection).IsAssignableFrom(p.PropertyType) && p.Get?.Invoke(blank) is not null))
                        p.ShouldSerialize = (_, value) => value is not ICollection { Count: 0 };
                }
            }
        };
        return options;
    }

    /// <summary>A failed answer of a response type: Successful false and the message.</summary>
    public static T Fail<T>(string message) where T : SyleVel.LorsaRio.Models.BusinessEntity.IBaseResponse, new()
    {
        var response = new T { Successful = false };
        (response.Messages ??= new()).Add(message);
        return response;
    }

    public static T Ok<T>(T response) where T : SyleVel.LorsaRio.Models.BusinessEntity.IBaseResponse
    {
        response.Successful = true;
        return response;
    }
}
