using System.Reflection;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.DependencyInjection.Extensions;
using Microsoft.Extensions.Logging;
using Refit;
using SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.RefitClient;

namespace SyleVel.LorsaRio.Shared.Client.Core.DependencyInjection;

/// <summary>
/// Registers the client library: one Refit client per API contract in Core.ApiContracts, built by
/// the RefitClient builders with the options of "ApiClient.ILorsaRioClient" (its BaseAddress), and every service and view model of the
/// library under its interface (the class X behind the interface IX), or under its class where it has none.
/// </summary>
public static class ServiceCollectionExtensions
{
    public static IServiceCollection AddLorsaRioApiClient(this IServiceCollection services, IConfiguration configuration)
    {
        var settings = new RefitSettings(new SystemTextJsonContentSerializer(JsonSettings.JsonSerializerOptions));
        // The lookup models are written for Json.NET (opt-in members, a protected data table, their own
        // Json.NET converter for the lookup parameters): ILookupApi's calls go with Json.NET.
        var lookupSettings = new RefitSettings(new NewtonsoftJsonContentSerializer());
        var types = typeof(ServiceCollectionExtensions).Assembly.GetTypes();

        foreach (var api in types.Where(t => t.IsInterface && t.Namespace == typeof(IApiCallWrapper).Namespace
                     && t.GetMethods().Any(m => m.IsDefined(typeof(HttpMethodAttribute), true))))
            services.AddApiClient(api, api == typeof(ILookupApi) ? lookupSettings : settings).SetOptions(configuration, "ApiClient.ILorsaRioClient");

        services.AddSingleton<IApiCallWrapper>(p => new ApiCallWrapper(configuration, p.GetRequiredService<ILogger<IApiCallWrapper>>()));
        // The library's settings classes (SharedSettings) are read from the section of their name.
        foreach (var options in types.Where(t => t.Namespace == typeof(JsonSettings).Namespace && t.Name.EndsWith("Settings") && !t.IsAbstract))
            services.AddSingleton(options, configuration.GetSection(options.Name).Get(options) ?? Activator.CreateInstance(options));

        foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && !t.IsNested))
            foreach (var contract in type.GetInterfaces().Where(i => i.Name == "I" + type.Name && i.Assembly == type.Assembly))
                services.TryAddTransient(contract, type);
        // View models with no interface of their own (the endorsement screens) are asked for by their class.
        foreach (var type in types.Where(t => t.IsClass && !t.IsAbstract && typeof(BaseViewModel).IsAssignableFrom(t) && !t.GetInterfaces().Any(i => i.Name == "I" + t.Name)))
            services.TryAddTransient(type);

        return services;
    }

    /// <summary>
    /// One session and one local state manager for the whole app, reached through the
    /// StateManagerContainer.
    /// </summary>
    public static IServiceCollection AddStateManagement<TSession, TLocal>(this IServiceCollection services)
        where TSession : class, IStateManager where TLocal : class, IStateManager
    {
        services.AddSingleton<TSession>();
        services.AddSingleton<TLocal>();
        services.AddSingleton(StateManagerContainer.Factory<TSession, TLocal>);
        return services;
    }
}
