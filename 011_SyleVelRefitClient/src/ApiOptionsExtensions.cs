/*
 * Builds a typed Refit client for interface T without dependency injection. A handler configured
 * from ApiOptions, optionally wrapped in an AuthenticationHandler, feeds an HttpClient, and
 * RestService.For turns that client into the typed client.
 */
namespace SyleVel.RefitClient
{
	using System.Net.Http;

	using SyleVel.RefitClient.Handlers;

	using Refit;

	public static class ApiOptionsExtensions
	{
		public const string ClientName = "NG_ClientName";

		public static T CreateApiClient<T>(this ApiOptions options, IAuthenticationProvider authenticationProvider = null)
		{
			var handler = new HttpClientHandler();
			// With no handler-level options set, a plain handler is used as it is.
			if (options.NeedsCustomHandler())
			{
				options.ConfigurHttpClientHandler(handler);
			}
			return options.CreateApiClient<T>(handler, authenticationProvider);
		}
		public static T CreateApiClient<T>(this ApiOptions options, HttpClientHandler handler, IAuthenticationProvider authenticationProvider = null)
		{
			options.SetProperties(handler);
			// The type name is written after the copied Properties, so it replaces any Properties
			// entry with the same key.
			handler.Properties[ClientName] = typeof(T).FullName;

			HttpMessageHandler msgHandler = handler;
			if (authenticationProvider != null)
			{
				var authhandler = new AuthenticationHandler(authenticationProvider, handler);
				options.SetProperties(authhandler);
				authhandler.Properties[ApiOptionsExtensions.ClientName] = typeof(T).FullName;
				msgHandler = authhandler;
			}

			// Passing true makes the client dispose the handler chain when it is disposed.
			var client = new HttpClient(msgHandler, true);

			options.ConfigureClient(client);

			return RestService.For<T>(client);
		}
	}
}
