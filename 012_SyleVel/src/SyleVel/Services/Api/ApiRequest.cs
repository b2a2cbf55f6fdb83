using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;

namespace SyleVel.Services.Api {
	/// <summary>
	/// Represents a basic API service request.
	/// </summary>
	public class ApiRequest : AuthorizedRequest {
		/// <summary>
		/// Initialzes a new instance.
		/// </summary>
		public ApiRequest() {
			// Defaults for every request: GET, UTF-8 and headers matched without regard to case.
			Method = HttpMethod.Get;
			Encoding = Encoding.UTF8;
			Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and username password combination.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="username">User name.</param>
		/// <param name="password">Password.</param>
		public ApiRequest(string authorizationScheme, string username, string password) : base(authorizationScheme, username, password) {
			// Same defaults as the parameterless constructor, which cannot be chained here because
			// the base needs its arguments.
			Method = HttpMethod.Get;
			Encoding = Encoding.UTF8;
			Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and authorization header.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="defaultAuthorization">Default authorization.</param>
		public ApiRequest(string authorizationScheme, string defaultAuthorization) : base(authorizationScheme, defaultAuthorization) {
			Method = HttpMethod.Get;
			Encoding = Encoding.UTF8;
			Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Initializes a new instance with the specified resource uri.
		/// </summary>
		/// <param name="requestUri"></param>
		public ApiRequest(Uri requestUri) : this() {
			// The string overload parses with new Uri, so a relative or invalid string throws.
			RequestUri = requestUri;
		}

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and username password combination and uri.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="username">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="requestUri">Resource uri.</param>
		public ApiRequest(string authorizationScheme, string username, string password, Uri requestUri) : this(authorizationScheme, username, password) {
			RequestUri = requestUri;
		}

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and authorization header.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="defaultAuthorization">Default authorization.</param>
		/// <param name="requestUri">Resource uri.</param>
		public ApiRequest(string authorizationScheme, string defaultAuthorization, Uri requestUri) : this(authorizationScheme, defaultAuthorization) {
			RequestUri = requestUri;
		}

		/// <summary>
		/// Initializes a new instance with the specified resource uri.
		/// </summary>
		/// <param name="requestUri"></param>
		public ApiRequest(string requestUri) : this(new Uri(requestUri)) { }

		/// <summary>
		/// Initializes a new instance with the specified resource uri and method.
		/// </summary>
		/// <param name="requestUri">(Optional) Resource uri.</param>
		/// <param name="method">The http method.</param>
		public ApiRequest(Uri requestUri, HttpMethod method) : this(requestUri) {
			// Setting the method after the uri chain overrides the GET default.
			Method = method;
		}

		/// <summary>
		/// Gets or set the reqeust headers.
		/// </summary>
		public Dictionary<string, string> Headers { get; set; }

		/// <summary>
		/// Gets or sets the http method of the request.
		/// </summary>
		public HttpMethod Method { get; set; }

		/// <summary>
		/// Gets or sets the request uri.
		/// </summary>
		public Uri RequestUri { get; set; }

		/// <summary>
		/// Gets or sets the media type of the request.
		/// </summary>
		public string MediaType { get; set; }

		/// <summary>
		/// Gets ot sets the aceptable response media types.
		/// </summary>
		public string AcceptType { get; set; }

		/// <summary>
		/// Gets or sets the encoding the request.
		/// </summary>
		public Encoding Encoding { get; set; }
	}

	/// <summary>
	/// Represents a form url encoded request.
	/// </summary>
	public class FormUrlEncodedRequest : ApiRequest {
		/// <summary>
		/// The reqeust form data.
		/// </summary>
		public Dictionary<string, string> Form { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Initialzes a new instance.
		/// </summary>
		public FormUrlEncodedRequest() { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and username password combination.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="username">User name.</param>
		/// <param name="password">Password.</param>
		public FormUrlEncodedRequest(string authorizationScheme, string username, string password) : base(authorizationScheme, username, password) { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and authorization header.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="defaultAuthorization">Default authorization.</param>
		public FormUrlEncodedRequest(string authorizationScheme, string defaultAuthorization) : base(authorizationScheme, defaultAuthorization) { }

		/// <summary>
		/// Initializes a new instance with the specified resource uri.
		/// </summary>
		/// <param name="requestUri"></param>
		public FormUrlEncodedRequest(Uri requestUri) : base(requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and username password combination and uri.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="username">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="requestUri">Resource uri.</param>
		public FormUrlEncodedRequest(string authorizationScheme, string username, string password, Uri requestUri) : base(authorizationScheme, username, password, requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and authorization header.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="defaultAuthorization">Default authorization.</param>
		/// <param name="requestUri">Resource uri.</param>
		public FormUrlEncodedRequest(string authorizationScheme, string defaultAuthorization, Uri requestUri) : base(authorizationScheme, defaultAuthorization, requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified resource uri.
		/// </summary>
		/// <param name="requestUri"></param>
		public FormUrlEncodedRequest(string requestUri) : base(requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified resource uri and method.
		/// </summary>
		/// <param name="requestUri">(Optional) Resource uri.</param>
		/// <param name="method">The http method.</param>
		public FormUrlEncodedRequest(Uri requestUri, HttpMethod method) : base(requestUri, method) { }
		
	}

	/// <summary>
	/// Represents a API service request with a specifc resource content type.
	/// </summary>
	/// <typeparam name="TRequest">The type of request content.</typeparam>
	public class ApiRequest<TRequest> : ApiRequest {
		/// <summary>
		/// Initialzes a new instance.
		/// </summary>
		public ApiRequest() { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and username password combination.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="username">User name.</param>
		/// <param name="password">Password.</param>
		public ApiRequest(string authorizationScheme, string username, string password) : base(authorizationScheme, username, password) { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and authorization header.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="defaultAuthorization">Default authorization.</param>
		public ApiRequest(string authorizationScheme, string defaultAuthorization) : base(authorizationScheme, defaultAuthorization) { }

		/// <summary>
		/// Initializes a new instance with the specified resource uri.
		/// </summary>
		/// <param name="requestUri"></param>
		public ApiRequest(Uri requestUri) : base(requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and username password combination and uri.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="username">User name.</param>
		/// <param name="password">Password.</param>
		/// <param name="requestUri">Resource uri.</param>
		public ApiRequest(string authorizationScheme, string username, string password, Uri requestUri) : base(authorizationScheme, username, password, requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified authorization scheme and authorization header.
		/// </summary>
		/// <param name="authorizationScheme">Authorization scheme.</param>
		/// <param name="defaultAuthorization">Default authorization.</param>
		/// <param name="requestUri">Resource uri.</param>
		public ApiRequest(string authorizationScheme, string defaultAuthorization, Uri requestUri) : base(authorizationScheme, defaultAuthorization, requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified resource uri.
		/// </summary>
		/// <param name="requestUri"></param>
		public ApiRequest(string requestUri) : base(requestUri) { }

		/// <summary>
		/// Initializes a new instance with the specified resource uri and method.
		/// </summary>
		/// <param name="requestUri">(Optional) Resource uri.</param>
		/// <param name="method">The http method.</param>
		public ApiRequest(Uri requestUri, HttpMethod method) : base(requestUri, method) { }

		/// <summary>
		/// Gets or sets the request content.
		/// </summary>
		public TRequest Content { get; set; }

	}
}
