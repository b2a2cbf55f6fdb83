using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using SyleVel.Services;
using SyleVel.Services.Api;
using System;

namespace Microsoft.Extensions.DependencyInjection
{
	/// <summary>
	/// Provides convience methods for registering API configuration services.
	/// </summary>
	[System.CLSCompliant(false)]
	public static class ApiCoreServiceProviderExtensions
	{
		/// <summary>
		/// Intializes the API service configuration when registered as an IOptions{ApiServicesConfig} service.
		/// </summary>
		/// <param name="serviceProvider">The service provider collection</param>
		/// <returns></returns>
		public static IServiceProvider UseApiServiceConfig(this IServiceProvider serviceProvider) {
			// GetService returns null when options were never registered, in which case the global
			// configuration is left as it was.
			var config = serviceProvider.GetService<IOptions<ApiServicesConfig>>();
			if (config != null)
				config.RegisterGlobalConfiguration();
			return serviceProvider;
		}
	}
}
