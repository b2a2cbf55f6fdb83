using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.HealthChecks;

/// <summary>
/// HealthCheck options for Api.
/// </summary>
public class ApiHealthCheckOption
{
	/// <summary>
	/// Gets or sets the name of the service.
	/// </summary>
	/// <value>
	/// The name of the service.
	/// </value>
	public string ServiceName { get; set; }

	/// <summary>
	/// Gets or sets the name of the health check.
	/// </summary>
	/// <value>
	/// The name of the health check.
	/// </value>
	public string HealthCheckName { get; set; }

	/// <summary>
	/// Gets or sets the base address.
	/// </summary>
	/// <value>
	/// The base address.
	/// </value>
	public string BaseAddress { get; set; }

	/// <summary>
	/// Gets or sets the client base address.
	/// </summary>
	/// <value>
	/// The client base address.
	/// </value>
	public string ClientBaseAddress { get; set; }

	/// <summary>
	/// The default headers to be used by a named default client.
	/// </summary>
	public string ClientDefaultHeaders { get; set; }

	/// <summary>
	/// Gets or sets the authentication identity instance.
	/// </summary>
	/// <value>
	/// The authentication identity instance.
	/// </value>
	public string AuthenticationIdentityInstance { get; set; }

	/// <summary>
	/// Gets or sets the authentication client identifier.
	/// </summary>
	/// <value>
	/// The authentication client identifier.
	/// </value>
	public string AuthenticationClientId { get; set; }

	/// <summary>
	/// Gets or sets the authentication client secret.
	/// </summary>
	/// <value>
	/// The authentication client secret.
	/// </value>
	public string AuthenticationClientSecret { get; set; }

	/// <summary>
	/// Gets or sets the authentication scopes.
	/// </summary>
	/// <value>
	/// The authentication scopes.
	/// </value>
	public string AuthenticationScopes { get; set; }

	/// <summary>
	/// Gets or sets the relative path.
	/// </summary>
	/// <value>
	/// The relative path.
	/// </value>
	public string RelativePath { get; set; }

	/// <summary>
	/// Gets or sets data required to be passed to Api's healthcheck endpoint.
	/// </summary>
	/// <value>
	/// The data.
	/// </value>
	public Dictionary<string, object> Data { get; set; }
}
