/*
 * Adds authentication as one step in an HttpClient handler pipeline. SendAsync first awaits the
 * provider's AuthenticateRequestAsync on the request, then passes that same request on to the
 * inner handler.
 */
namespace SyleVel.RefitClient.Handlers
{
	using System.Collections.Generic;
	using System.Net.Http;
	using System.Threading;
	using System.Threading.Tasks;

	/// <summary>
	/// Lets the authentication provider authenticate each request before it is sent on.
	/// </summary>
	public class AuthenticationHandler : DelegatingHandler, ISyleVelHandler
	{
		private readonly IAuthenticationProvider _authenticationProvider;

		public AuthenticationHandler(IAuthenticationProvider authenticationProvider)
		{
			this._authenticationProvider = authenticationProvider;
		}

		public AuthenticationHandler(IAuthenticationProvider authenticationProvider, HttpMessageHandler innerHandler)
			: base(innerHandler)
		{
			this._authenticationProvider = authenticationProvider;
		}

		public IDictionary<string, object> Properties { get; } = new Dictionary<string, object>();

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			await this._authenticationProvider.AuthenticateRequestAsync(request, cancellationToken).ConfigureAwait(false);
			// Because the provider runs first, any header it sets is present when the inner
			// handler sends; if the provider throws, the request is never sent.
			return await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
		}
	}
}
