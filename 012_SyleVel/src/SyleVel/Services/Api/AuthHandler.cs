/*
 * HttpClientHandler that writes an Authorization header onto every outgoing request according to
 * Scheme. For Basic it encodes Username and Password at send time, and for Bearer it sends the
 * stored value. For any other scheme, or a null one, the request passes through unchanged.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;


namespace SyleVel.Services.Api;

public class AuthHandler : HttpClientHandler {

	public const string BasicScheme = "Basic";
	public const string BearerScheme = "Bearer";

	private string m_headerValue;

	public AuthHandler() {
		Scheme = null;
	}

	public string Username { get; set; }
	public string Password { get; set; }
	public string Scheme { get; set; }

	public string AuthHeaderValue {
		get {
			if (IsScheme( BasicScheme )) {
				return CreateBasicHeaderValue();
			}
			return m_headerValue;
		}
		// Set Scheme before this value, because the setter branches on it. Under Basic the value
		// must be base64 of "user:password" and is split at the first colon, so the password may
		// contain colons; nothing is kept in m_headerValue. Any other scheme keeps the raw value
		// and clears the credentials.
		set {
			if (IsScheme( BasicScheme )) {
				if (string.IsNullOrWhiteSpace( value )) {
					Username = null;
					Password = null;
				}
				else {
					var encoded = Convert.FromBase64String( value );
					var usernamePassword = Encoding.UTF8.GetString( encoded, 0, encoded.Length );
					Username = usernamePassword.Substring( 0, usernamePassword.IndexOf( ":" ) );
					Password = usernamePassword.Substring( usernamePassword.IndexOf( ":" ) + 1 );
				}
			}
			else {
				Username = null;
				Password = null;
				m_headerValue = value;
			}
		}
	}

	public bool IsScheme( string scheme ) {
		return string.Equals( Scheme, scheme, StringComparison.OrdinalIgnoreCase );
	}

	private string CreateBasicHeaderValue() {
		return Convert.ToBase64String( Encoding.UTF8.GetBytes( Username + ":" + Password ) );
	}

	public AuthenticationHeaderValue CreateBasicHeader() {
		return new AuthenticationHeaderValue( BasicScheme, AuthHeaderValue );
	}

	public AuthenticationHeaderValue CreateBearerHeader() {
		return new AuthenticationHeaderValue( BearerScheme, AuthHeaderValue );
	}

	protected override Task<HttpResponseMessage> SendAsync( HttpRequestMessage request, CancellationToken cancellationToken ) {

		// Replaces any Authorization header the request already carries.
		if (IsScheme( BasicScheme )) {
			request.Headers.Authorization = CreateBasicHeader();
		}
		else if (IsScheme( BearerScheme )) {
			request.Headers.Authorization = CreateBearerHeader();
		}

		return base.SendAsync( request, cancellationToken );
	}

}
