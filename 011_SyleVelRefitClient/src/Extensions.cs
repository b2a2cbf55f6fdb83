/*
 * Registers Refit clients and named authentication providers with dependency injection.
 * AuthBuilderExtensions records, under one name, a provider type, a token storage factory and an
 * options factory as named options, which AuthProviderFactory reads when a provider is requested.
 * ClientBuilderExtensions registers a Refit interface through AddRefitClient and then uses
 * SetOptions to hook both ConfigureHttpClient and the primary handler, so that ApiOptions are
 * built once and applied to both. SetAuthenticationProvider adds an AuthenticationHandler that
 * asks AuthProviderFactory for a provider by name. Names default to the provider type's full
 * friendly name, so a registration by type and a later reference by type use the same key.
 */
namespace SyleVel.RefitClient
{
	using System;
	using System.Linq;
	using System.Net.Http;
	using System.Text;

	using Microsoft.Extensions.Configuration;
	using Microsoft.Extensions.DependencyInjection;
	using Microsoft.Extensions.DependencyInjection.Extensions;

	using SyleVel.RefitClient.Handlers;
	using SyleVel.RefitClient.Tokens;

	using Refit;

	public static class AuthBuilderExtensions
	{
		public static IServiceCollection AddAuthenticationProviderFactory(this IServiceCollection services)
		{
			services.AddSingleton<AuthProviderFactory>();
			// The lambda forwards the interface to the same singleton rather than creating a
			// second instance. TryAdd keeps any IAuthProviderFactory registered earlier. The
			// client extensions resolve the concrete type directly.
			services.TryAddSingleton<IAuthProviderFactory>(serviceProvider => serviceProvider.GetRequiredService<AuthProviderFactory>());

			return services;
		}

		public static IAuthBuilder AddAuthenticationProvider<TAuthProvider>(this IServiceCollection services) where TAuthProvider : IAuthenticationProvider
		{
			// Passing null makes the name default to the type's full friendly name.
			return services.AddAuthenticationProvider<TAuthProvider>(null);
		}

		public static IAuthBuilder AddAuthenticationProvider(this IServiceCollection services, Type authProviderType)
		{
			if (authProviderType == null) throw new ArgumentNullException(nameof(authProviderType));
			if (!typeof(IAuthenticationProvider).IsAssignableFrom(authProviderType)) throw new ArgumentException("Authentication provider type must implement IAuthenticationProvider", nameof(authProviderType));
			return services.AddAuthenticationProvider(authProviderType, null);
		}

		public static IAuthBuilder AddAuthenticationProvider<TAuthProvider>(this IServiceCollection services, string name) where TAuthProvider : IAuthenticationProvider
		{
			return services.AddAuthenticationProvider(typeof(TAuthProvider), name);
		}

		public static IAuthBuilder AddAuthenticationProvider(this IServiceCollection services, Type authProviderType, string name)
		{
			if (authProviderType == null) throw new ArgumentNullException(nameof(authProviderType));
			if (!typeof(IAuthenticationProvider).IsAssignableFrom(authProviderType)) throw new ArgumentException("Authentication provider type must implement IAuthenticationProvider", nameof(authProviderType));

			services.AddAuthenticationProviderFactory();

			// Example: a provider type Foo.Bar<Baz.Qux> gets the name "Foo.Bar<Baz.Qux>", which is
			// the same key SetAuthenticationProvider(Type) computes.
			if (name == null) name = authProviderType.GetFriendlyName(true);

			var builder = new AuthBuilder(services, authProviderType, name);

			// The options are keyed by name, so each provider keeps separate settings. Registering
			// the same name twice runs both configure actions in order, and the later type wins.
			builder
				.Services
				.Configure<AuthProviderFactoryOptions>(builder.Name, options =>
				{
					options.ProviderType = authProviderType;
				});

			return builder;
		}

		public static IAuthBuilder AddMultiTokenStorageProvider(this IAuthBuilder builder, ServiceLifetime storageProviderLifetime = ServiceLifetime.Singleton)
		{
			// TryAdd keeps the first registration of MultiTokenStorageProvider, so a later call
			// with a different lifetime does not change it.
			builder.Services.TryAdd(new ServiceDescriptor(typeof(MultiTokenStorageProvider), typeof(MultiTokenStorageProvider), storageProviderLifetime));
			return builder.SetTokenStorageProvider<MultiTokenStorageProvider>();
		}

		public static IAuthBuilder AddSimpleTokenStorageProvider(this IAuthBuilder builder, ServiceLifetime storageProviderLifetime = ServiceLifetime.Transient)
		{
			builder.Services.TryAdd(new ServiceDescriptor(typeof(SimpleTokenStorageProvider), typeof(SimpleTokenStorageProvider), storageProviderLifetime));
			return builder.SetTokenStorageProvider<SimpleTokenStorageProvider>();
		}

		public static IAuthBuilder SetTokenStorageProvider<TTokenProvider>(this IAuthBuilder builder) where TTokenProvider : ITokenStorageProvider
		{
			return builder.SetTokenStorageProvider(typeof(TTokenProvider));
		}

		public static IAuthBuilder SetTokenStorageProvider(this IAuthBuilder builder, Type storageProviderType)
		{
			if (storageProviderType == null) throw new ArgumentNullException(nameof(storageProviderType));
			if (!typeof(ITokenStorageProvider).IsAssignableFrom(storageProviderType)) throw new ArgumentException("Token storage provider type must implement IAuthenticationProvider", nameof(storageProviderType));

			builder
				.Services
				.Configure<TokenStorageProviderFactoryOptions>(builder.Name, options =>
				{
					// GetServiceOrCreateInstance uses a registered service when one exists and
					// otherwise constructs the type, so storage types do not need to be
					// registered.
					options.CreateProvider = serviceProvider => ActivatorUtilities.GetServiceOrCreateInstance(serviceProvider, storageProviderType) as ITokenStorageProvider;
				});

			return builder;
		}

		public static IAuthBuilder SetOptions<TOptions>(this IAuthBuilder builder, string sectionKey) where TOptions : IAuthenticationProviderOptions, new()
		{
			builder
				.Services
				.Configure<AuthProviderOptionsFactoryOptions>(builder.Name, options =>
				{
					options.CreateOptions = serviceProvider =>
					{
						var optionsObj = new TOptions();
						// The configuration is looked up and bound into a new TOptions each time a
						// provider is created, not at registration.
						serviceProvider.GetService<IConfiguration>().GetSection(sectionKey).Bind(optionsObj);
						return optionsObj;
					};
				});

			return builder;
		}

		public static IAuthBuilder SetOptions<TOptions>(this IAuthBuilder builder, IConfiguration configuration, string sectionKey) where TOptions : IAuthenticationProviderOptions, new()
		{
			// The section is captured now, and binding still happens per provider.
			return builder.SetOptions<TOptions>(configuration.GetSection(sectionKey));
		}

		public static IAuthBuilder SetOptions<TOptions>(this IAuthBuilder builder, IConfigurationSection configurationSection) where TOptions : IAuthenticationProviderOptions, new()
		{
			builder
				.Services
				.Configure<AuthProviderOptionsFactoryOptions>(builder.Name, options =>
				{
					options.CreateOptions = serviceProvider =>
					{
						var optionsObj = new TOptions();
						// Binding runs each time the factory runs, so the section's values at that
						// moment are used.
						configurationSection.Bind(optionsObj);
						return optionsObj;
					};
				});

			return builder;
		}

		public static IAuthBuilder SetOptions<TOptions>(this IAuthBuilder builder, Action<IServiceProvider, TOptions> optionsFactory) where TOptions : IAuthenticationProviderOptions, new()
		{
			builder
				.Services
				.Configure<AuthProviderOptionsFactoryOptions>(builder.Name, options =>
				{
					options.CreateOptions = serviceProvider =>
					{
						var optionsObj = new TOptions();
						// The callback fills a new TOptions for each provider created.
						optionsFactory(serviceProvider, optionsObj);
						return optionsObj;
					};
				});

			return builder;
		}

		internal static string GetFriendlyName(this Type type, bool useFullName)
		{
			string name = useFullName ? type.FullName : type.Name;

			if (type.IsGenericType)
			{
				// Cuts the arity suffix and, for full names, the bracketed argument list that
				// FullName adds. If there is no backtick, the name is kept whole.
				int index = name.IndexOf('`');
				if (index > 0) name = name.Remove(index);

				var sb = new StringBuilder(name);
				sb.Append("<");

				Type[] types = type.GetGenericArguments();
				for (int i = 0; i < types.Length; i++)
				{
					// Recurses into arguments, so nested generics expand too. Example:
					// List<string> with full names gives
					// "System.Collections.Generic.List<System.String>".
					string friendlyName = types[i].GetFriendlyName(useFullName);
					// Arguments are joined with commas and no spaces.
					sb.Append(i == 0 ? friendlyName : "," + friendlyName);
				}

				sb.Append(">");

				return sb.ToString();
			}

			return name;
		}
	}

	public static class ClientBuilderExtensions
	{
		public static IClientBuilder AddApiClient<TApi>(this IServiceCollection services, RefitSettings settings = null) where TApi : class
		{
			// AddRefitClient registers the interface with its own HttpClient builder. The returned
			// ClientBuilder is what the following SetOptions and SetAuthenticationProvider calls
			// attach to.
			var httpClientBuilder = services.AddRefitClient<TApi>(settings);
			return new ClientBuilder(services, typeof(TApi), httpClientBuilder);
		}

		public static IClientBuilder AddApiClient(this IServiceCollection services, Type clientInterfaceType, RefitSettings settings = null)
		{
			if (clientInterfaceType == null) throw new ArgumentNullException(nameof(clientInterfaceType));
			// Only the Type overload checks for an interface; the generic overload relies on its
			// class constraint.
			if (!clientInterfaceType.IsInterface) throw new ArgumentException("Type must be an Interface", nameof(clientInterfaceType));

			var httpClientBuilder = services.AddRefitClient(clientInterfaceType, settings);
			return new ClientBuilder(services, clientInterfaceType, httpClientBuilder);
		}

		public static IClientBuilder SetOptions(this IClientBuilder builder, string sectionKey)
		{
			// Uses the IConfiguration registered in the container when the client or handler is
			// first built. If none is registered, the options stay at their defaults.
			return builder.SetOptions((sp, opts) =>
			{
				var cfg = sp.GetService<IConfiguration>();
				if (cfg == null) return;

				var section = cfg.GetSection(sectionKey);
				if (section == null) return;

				section.Bind(opts);
			});
		}

		public static IClientBuilder SetOptions<TOptions>(this IClientBuilder builder, string sectionKey) where TOptions : ApiOptions, new()
		{
			return builder.SetOptions<TOptions>((sp, opts) =>
			{
				var cfg = sp.GetService<IConfiguration>();
				if (cfg == null) return;

				var section = cfg.GetSection(sectionKey);
				if (section == null) return;

				section.Bind(opts);
			});
		}

		public static IClientBuilder SetOptions(this IClientBuilder builder, IConfiguration configuration, string sectionKey)
		{
			// The section is looked up immediately, while binding is deferred.
			return builder.SetOptions(configuration.GetSection(sectionKey));
		}

		public static IClientBuilder SetOptions<TOptions>(this IClientBuilder builder, IConfiguration configuration, string sectionKey) where TOptions : ApiOptions, new()
		{
			return builder.SetOptions<TOptions>(configuration.GetSection(sectionKey));
		}

		public static IClientBuilder SetOptions(this IClientBuilder builder, IConfigurationSection configSection)
		{
			return builder.SetOptions((sp, opts) =>
			{
				var cfg = configSection;
				// A null section leaves the options at their defaults instead of throwing.
				if (cfg == null) return;

				cfg.Bind(opts);
			});
		}

		public static IClientBuilder SetOptions<TOptions>(this IClientBuilder builder, IConfigurationSection configSection) where TOptions : ApiOptions, new()
		{
			return builder.SetOptions<TOptions>((sp, opts) =>
			{
				var cfg = configSection;
				if (cfg == null) return;

				cfg.Bind(opts);
			});
		}

		public static IClientBuilder SetOptions(this IClientBuilder builder, Action<IServiceProvider, ApiOptions> optionsFactory)
		{
			// The non-generic form uses plain ApiOptions as the options type.
			return builder.SetOptions<ApiOptions>(optionsFactory);
		}

		/// <summary>
		/// Both callbacks build the options on demand because either may run first. The first one
		/// stores them on the builder, and every later client and handler from this builder reuses
		/// that instance, so the factory runs once per builder. Once Options is set, a later
		/// SetOptions call's factory is not run.
		/// </summary>
		public static IClientBuilder SetOptions<TOptions>(this IClientBuilder builder, Action<IServiceProvider, TOptions> optionsFactory) where TOptions : ApiOptions, new()
		{
			builder
				.HttpClientBuilder
				.ConfigureHttpClient((p, c) =>
				{
					if (builder.Options == null)
					{
						var opts = new TOptions();

						optionsFactory(p, opts);

						builder.Options = opts;
					}

					builder.Options.ConfigureClient(c);
				})
				.ConfigurePrimaryHttpMessageHandler(p =>
				{
					if (builder.Options == null)
					{
						var opts = new TOptions();

						optionsFactory(p, opts);

						builder.Options = opts;
					}

					var handler = new HttpClientHandler();
					// Tags the handler with the interface's full name, using the same key value as
					// ApiOptionsExtensions.ClientName.
					if (handler.Properties != null) handler.Properties["NG_ClientName"] = builder.ClientType.FullName;

					// Either branch ends with Properties copied, because ConfigurHttpClientHandler
					// copies them as its last step. The copy comes after the tag above, so a
					// Properties entry with the same key replaces the interface name.
					if (builder.Options.NeedsCustomHandler())
					{
						builder.Options.ConfigurHttpClientHandler(handler);
					}
					else
					{
						builder.Options.SetProperties(handler);
					}

					return handler;
				});

			return builder;
		}

		public static IClientBuilder SetAuthenticationProvider(this IClientBuilder builder, string providerName)
		{
			// Resolves the concrete AuthProviderFactory that AddAuthenticationProviderFactory
			// registers, and creates a provider each time this handler is built.
			return builder.SetAuthenticationProvider(p => p.GetService<AuthProviderFactory>().CreateProvider(providerName));
		}

		public static IClientBuilder SetAuthenticationProvider(this IClientBuilder builder, IAuthBuilder authBuilder)
		{
			return builder.SetAuthenticationProvider(p => p.GetService<AuthProviderFactory>().CreateProvider(authBuilder.Name));
		}

		public static IClientBuilder SetAuthenticationProvider<TAuthProvider>(this IClientBuilder builder) where TAuthProvider : IAuthenticationProvider
		{
			return builder.SetAuthenticationProvider(typeof(TAuthProvider));
		}

		public static IClientBuilder SetAuthenticationProvider(this IClientBuilder builder, Type authProviderType)
		{
			if (authProviderType == null) throw new ArgumentNullException(nameof(authProviderType));
			if (!typeof(IAuthenticationProvider).IsAssignableFrom(authProviderType)) throw new ArgumentException("Authentication provider type must implement IAuthenticationProvider", nameof(authProviderType));

			// The name is computed the same way as the default in AddAuthenticationProvider, so
			// this finds providers registered without an explicit name.
			return builder.SetAuthenticationProvider(p => p.GetService<AuthProviderFactory>().CreateProvider(authProviderType.GetFriendlyName(true)));
		}

		public static IClientBuilder SetAuthenticationProvider(this IClientBuilder builder, Func<IServiceProvider, IAuthenticationProvider> authProviderFactory)
		{
			builder
				.HttpClientBuilder
				.AddHttpMessageHandler(p =>
				{
					var handler = new AuthenticationHandler(authProviderFactory(p));
					// If builder.Options is still null when the handler is built, no Properties
					// are copied, but the client name below is still set.
					if (builder.Options?.Properties?.Any() == true)
					{
						builder.Options.SetProperties(handler);
					}

					// Written after the copied Properties, so this tag wins over an entry with the
					// same key.
					handler.Properties["NG_ClientName"] = builder.ClientType.FullName;
					return handler;
				});

			return builder;
		}
	}
}
