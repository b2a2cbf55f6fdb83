/*
 * Holds request credentials and turns a scheme plus either a user name and password or a token
 * into an AuthenticationHeaderValue. Under Basic, the token and the credential pair are two views
 * of the same data. Setting the token decodes it into UserName and Password, and reading it
 * re-encodes them, so later edits to UserName show up in the header.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;

namespace SyleVel.Services.Api;

public class AuthorizedRequest {

	public const string BasicScheme = "Basic";
	public const string BearerScheme = "Bearer";

	public AuthorizedRequest() { }

	public AuthorizedRequest( string authorizationScheme ) : this() {
		AuthorizationScheme = authorizationScheme;
	}

	public AuthorizedRequest( string authorizationScheme, string username, string password ) : this( authorizationScheme ) {
		UserName = username;
		Password = password;
	}

	/// <summary>
	/// The chained constructor sets the scheme first, so a Basic token passed here is decoded into
	/// UserName and Password.
	/// </summary>
	public AuthorizedRequest( string authorizationScheme, string defaultAuthorizationToken ) : this( authorizationScheme ) {
		AuthHeaderValue = defaultAuthorizationToken;
	}

	public string AuthorizationScheme { get; set; }

	public string UserName { get; set; }

	public string Password { get; set; }

	public string DefaultAuthorizationToken {
		get => AuthHeaderValue;
		// Null or whitespace values are ignored, so an unset default token cannot wipe credentials
		// that were already given.
		set {
			if (!string.IsNullOrWhiteSpace( value )) {
				AuthHeaderValue = value;
			}
		}
	}

	public IApiWebProxy Proxy { get; set; }

	private string m_headerValue;
	public string AuthHeaderValue {
		get {
			if (IsScheme( BasicScheme )) {
				return CreateBasicHeaderValue();
			}
			return m_headerValue;
		}
		// Unlike AuthHandler, the raw value is always stored, although under Basic the getter
		// ignores it. Setting a value under any other scheme clears UserName and Password, so
		// assign credentials after the token.
		set {
			m_headerValue = value;
			if (IsScheme( BasicScheme )) {
				if (string.IsNullOrWhiteSpace( value )) {
					UserName = null;
					Password = null;
				}
				else {
					var encoded = Convert.FromBase64String( value );
					var usernamePassword = Encoding.UTF8.GetString( encoded, 0, encoded.Length );
					UserName = usernamePassword.Substring( 0, usernamePassword.IndexOf( ":" ) );
					Password = usernamePassword.Substring( usernamePassword.IndexOf( ":" ) + 1 );
				}
			}
			else {
				UserName = null;
				Password = null;
			}
		}
	}

	public TimeSpan? Timeout { get; set; }

	public bool IsScheme( string scheme ) {
		return string.Equals( AuthorizationScheme, scheme, StringComparison.OrdinalIgnoreCase );
	}

	private string CreateBasicHeaderValue() {
		return Convert.ToBase64String( Encoding.UTF8.GetBytes( UserName + ":" + Password ) );
	}

	public AuthenticationHeaderValue CreateBasicHeader() {
		return new AuthenticationHeaderValue( BasicScheme, AuthHeaderValue );
	}

	public AuthenticationHeaderValue CreateBearerHeader() {
		return new AuthenticationHeaderValue( BearerScheme, AuthHeaderValue );
	}

	/// <summary>
	/// Returns null for any scheme other than Basic or Bearer (compared case-insensitively), so
	/// callers must check for null before setting the header.
	/// </summary>
	public AuthenticationHeaderValue CreateAuthHeader() {

		if (IsScheme( BasicScheme )) {
			return CreateBasicHeader();
		}
		if (IsScheme( BearerScheme )) {
			return CreateBearerHeader();
		}

		return null;
	}

}
