namespace SyleVel.RefitClient
{
	using System;

	using Microsoft.Extensions.DependencyInjection;

	/// <summary>
	/// One typed Refit client being registered; the SetOptions and SetAuthenticationProvider
	/// steps configure its IHttpClientBuilder.
	/// </summary>
	public interface IClientBuilder
	{
		IServiceCollection Services { get; }
		Type ClientType { get; }
		IHttpClientBuilder HttpClientBuilder { get; }
		ApiOptions Options { get; set; }
	}
}
