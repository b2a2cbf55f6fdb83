using System;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using SyleVel.Services;
using SyleVel.Services.Api;

namespace Microsoft.Extensions.DependencyInjection
{
	/// <summary>
	/// Every overload here only registers ApiServicesConfig as options; none of them sets the
	/// global configuration that ApiConfigUtil reads, which needs UseApiServiceConfig afterwards.
	/// </summary>
	[System.CLSCompliant(false)]
	public static class ApiCoreServiceCollectionExtensions
	{
		/// <summary>
		/// Configures the provided <typeparamref name="ApiServicesConfig"/> service collection.
		/// </summary>
		/// <param name="services">The service collection to configure</param>
		/// <param name="config">The configuration configuration section.</param>
		/// <returns></returns>
		public static IServiceCollection AddApiServicesConfig(this IServiceCollection services, IConfigurationSection config)
		{
			// The section is bound when the options value is first resolved, so later changes to
			// configuration sources before that point are still picked up.
			services.Configure<ApiServicesConfig>(config);
			return services;
		}

		/// <summary>
		/// Configures the provided <typeparamref name="ApiServicesConfig"/> service collection.
		/// </summary>
		/// <param name="services">The service collection to configure</param>
		/// <param name="configuration">The application configurtion.</param>
		/// <param name="sectionName">(Optional) Configuration section name, defaults to 'ApiServicesConfig'</param>
		/// <returns></returns>
		public static IServiceCollection AddApiServicesConfig(this IServiceCollection services, IConfiguration configuration, string sectionName = "ApiServicesConfig")
		{
			// GetSection never returns null; a missing section yields an empty one and so a config
			// with default property values.
			var section = configuration.GetSection(sectionName);
			return services.Configure<ApiServicesConfig>(section);
		}

		/// <summary>
		/// Configures the provided <typeparamref name="ApiServicesConfig"/> service collection.
		/// </summary>
		/// <param name="services">The service collection to configure</param>
		/// <param name="configAction">The api configuration action</param>
		/// <returns></returns>
		public static IServiceCollection AddApiServicesConfig(this IServiceCollection services, Action<ApiServicesConfig> configAction)
		{
			// Several calls stack: each registered action runs in registration order on the same
			// options instance.
			services.Configure<ApiServicesConfig>(configAction);
			return services;
		}
	}
}
