using System;
using SyleVel.Services;
using SyleVel.Services.Api;
using Microsoft.Extensions.Options;

namespace Microsoft.Extensions.Options
{
	/// <summary>
	/// Provides IOption{ApiServicesConfig} helper extensions. 
	/// </summary>
	public static class ApiConfigExtesions
	{
		/// <summary>
		/// Registers the specified <paramref name="settings"/> as the global API configuration.
		/// </summary>
		/// <param name="settings">The config settings.</param>
		[System.CLSCompliant(false)]
		public static void RegisterGlobalConfiguration(this IOptions<ApiServicesConfig> settings) {
			// Reading Value forces the options to bind at this point, so binding errors surface
			// here rather than at first use.
			settings.Value.RegisterGlobalConfiguration();
		}
	}
}
