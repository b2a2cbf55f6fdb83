/*
 * Shares state among one AddApiClient call and its later SetOptions and SetAuthenticationProvider
 * calls: the interface type, its IHttpClientBuilder, and the ApiOptions once they are built.
 */
namespace SyleVel.RefitClient
{
	using System;

	using Microsoft.Extensions.DependencyInjection;

	public class ClientBuilder : IClientBuilder
	{
		public ClientBuilder(IServiceCollection services, Type clientType, IHttpClientBuilder httpClient)
		{
			this.Services = services;
			this.ClientType = clientType;
			this.HttpClientBuilder = httpClient;
		}

		public IServiceCollection Services { get; }
		public Type ClientType { get; }
		public IHttpClientBuilder HttpClientBuilder { get; }
		/// <summary>
		/// Filled by whichever SetOptions callback runs first, then reused.
		/// </summary>
		public ApiOptions Options { get; set; }
	}
}
