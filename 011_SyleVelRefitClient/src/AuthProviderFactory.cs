/*
 * Creates authentication providers by name at runtime from the named options that the AuthBuilder
 * extensions register. CreateProvider first builds the optional token storage provider and the
 * optional provider options from their factories. It then lets ActivatorUtilities construct the
 * registered provider type, passing those objects as extra constructor arguments, and stamps the
 * name on the result. The three option types at the end only carry the type or factory delegates
 * that registration stores under each name.
 */
namespace SyleVel.RefitClient
{
	using System;
	using System.Collections.Generic;

	using Microsoft.Extensions.DependencyInjection;
	using Microsoft.Extensions.Options;

	using SyleVel.RefitClient.Tokens;

	internal class AuthProviderFactory : IAuthProviderFactory
	{
		private readonly IServiceProvider _services;
		private readonly IOptionsMonitor<AuthProviderFactoryOptions> _optionsMonitor;
		private readonly IOptionsMonitor<TokenStorageProviderFactoryOptions> _storageOptionsMonitor;
		private readonly IOptionsMonitor<AuthProviderOptionsFactoryOptions> _optionsOptionsMonitor;

		public AuthProviderFactory(
			IServiceProvider services,
			IOptionsMonitor<AuthProviderFactoryOptions> optionsMonitor,
			IOptionsMonitor<TokenStorageProviderFactoryOptions> storageOptionsMonitor,
			IOptionsMonitor<AuthProviderOptionsFactoryOptions> optionsOptionsMonitor)
		{
			this._services = services;
			this._optionsMonitor = optionsMonitor;
			this._storageOptionsMonitor = storageOptionsMonitor;
			this._optionsOptionsMonitor = optionsOptionsMonitor;
		}

		public IAuthenticationProvider CreateProvider(string name)
		{
			var provider = new List<object>();
			// If the named options carry no factory, the default-named options are tried instead.
			var storageFactory = this._storageOptionsMonitor.Get(name)?.CreateProvider ?? this._storageOptionsMonitor.CurrentValue?.CreateProvider;
			if (storageFactory != null)
			{
				// ActivatorUtilities matches these extra arguments to constructor parameters by
				// type. Parameters it cannot match are resolved from the service provider.
				provider.Add(storageFactory.Invoke(this._services));
			}

			var opionsFactory = this._optionsOptionsMonitor.Get(name)?.CreateOptions ?? this._optionsOptionsMonitor.CurrentValue?.CreateOptions;
			if (opionsFactory != null)
			{
				provider.Add(opionsFactory.Invoke(this._services));
			}

			var options = this._optionsMonitor.Get(name);
			// The as cast yields null when the built object is not an IAuthenticationProvider, and
			// in that case no name is assigned.
			var result = ActivatorUtilities.CreateInstance(this._services, options.ProviderType, provider.ToArray()) as IAuthenticationProvider;
			if (result != null) result.Name = name;

			return result;
		}
	}

	public class AuthProviderFactoryOptions
	{
		public Type ProviderType { get; set; }
	}

	public class TokenStorageProviderFactoryOptions
	{
		/// <summary>
		/// Set by SetTokenStorageProvider. The delegate runs once for each provider created.
		/// </summary>
		public Func<IServiceProvider, ITokenStorageProvider> CreateProvider { get; set; }
	}

	public class AuthProviderOptionsFactoryOptions
	{
		/// <summary>
		/// Set by the IAuthBuilder SetOptions overloads. The delegate builds a new options object
		/// for each provider created.
		/// </summary>
		public Func<IServiceProvider, IAuthenticationProviderOptions> CreateOptions { get; set; }
	}
}
