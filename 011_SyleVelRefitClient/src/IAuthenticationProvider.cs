namespace SyleVel.RefitClient
{
	using System.Net.Http;
	using System.Threading;
	using System.Threading.Tasks;

	/// <summary>
	/// Authenticates the requests of a client; AuthenticationHandler calls it before each send.
	/// </summary>
	public interface IAuthenticationProvider
	{
		/// <summary>
		/// The registration name, set by the factory that created the provider.
		/// </summary>
		string Name { get; set; }

		Task AuthenticateRequestAsync(HttpRequestMessage request, CancellationToken cancellationToken);
	}
}
