using System;
using SyleVel.Services.Api;
using Microsoft.Extensions.Options;
using System.Net.Http;

namespace SyleVel.Services {
	/// <summary>
	/// API configuration provider.
	/// </summary>
	public static class ApiConfigUtil
	{
		/// <summary>
		/// One process-wide configuration; the last registration wins and it stays null until
		/// something registers one.
		/// </summary>
		static ApiServicesConfig s_config;

		/// <summary>
		/// Gets the current global API services configuration.
		/// </summary>
		public static ApiServicesConfig Config => s_config;

		/// <summary>
		/// Gets the current global service configuration settings.
		/// </summary>
		public static ApiServiceSettings GlobalSettings => (Config?.GlobalSettings) ?? new ApiServiceSettings();

		/// <summary>
		/// Replaces the reference only; callers holding the previous config keep seeing the old
		/// object.
		/// </summary>
		internal static void UpdateConfig(ApiServicesConfig settings) {
			s_config = settings;
		}

		/// <summary>
		/// Gets the API service settings from the provided <paramref name="configKey"/> using the current global configuration as a base.
		/// </summary>
		/// <param name="configKey">The configuration key.</param>
		/// <returns></returns>
		public static ApiServiceSettings GetApiSettingsFromConfig(this string configKey)
		{
			// Reads the global config at call time, so results depend on whether registration has
			// already happened.
			return GetApiSettingsFromConfig(configKey, Config);
		}

		/// <summary>
		/// Gets the API service settings from the provided <paramref name="configKey"/> using the current global configuration as a base.
		/// </summary>
		/// <param name="configKey">The configuration key.</param>
		/// <param name="config">(Optional)API Service configuration. If no provided the current global configuration settings is used.</param>
		/// <returns></returns>
		public static ApiServiceSettings GetApiSettingsFromConfig(this string configKey, ApiServicesConfig config)
		{
			// An unknown or null key falls back to an empty service config, so it still inherits
			// parent or global values instead of failing.
			if (config?.ApiSettings == null || !config.ApiSettings.TryGetValue(configKey, out var settings)) {
				settings = new ApiServiceConfig();
			}
			ApiServiceSettings global = null;
			// Parents are resolved recursively; a key that names itself, directly or through a
			// cycle, recurses without end.
			if (!String.IsNullOrWhiteSpace(settings.ParentSettingsKey))
				global = GetApiSettingsFromConfig(settings.ParentSettingsKey, config);
			else
				global = config?.GlobalSettings ?? GlobalSettings;
			// Settings layered over the parent or global result, e.g. key A with parent B yields A
			// over B over global.
			return ApiServiceSettings.Combine(settings, global);
		}

		/// <summary>
		/// Registers the specified <paramref name="settings"/> as the global API configuration.
		/// </summary>
		/// <param name="settings">The config settings.</param>
		public static void RegisterGlobalConfiguration(this ApiServicesConfig settings)
		{
			UpdateConfig(settings);
		}

		/// <summary>
		/// Gets the API service settings from the provided <paramref name="baseConfigKey"/> using the current global configuration as a base.
		/// </summary>
		/// <param name="baseConfigKey">The base file key.</param>
		/// <returns></returns>
		[Obsolete("Use GetApiSettingsFromConfig method.")]
		public static ApiServiceSettings GetApiSettingsFromFile(this string baseConfigKey)
		{
			return GetApiSettingsFromConfig(baseConfigKey);
		}

	}
}
