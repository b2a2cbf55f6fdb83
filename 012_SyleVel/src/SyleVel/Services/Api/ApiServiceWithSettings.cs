/*
 * Base for API services that hold one ApiServiceSettings and copy its values onto each new
 * request. Three families of factory methods build a FormUrlEncodedRequest, an ApiRequest or an
 * ApiRequest<T>. In each family the shorter overloads fill in GET and, when no settings are
 * passed, the Settings property, then all of them funnel into the four-argument overload. Settings
 * comes from a constructor argument or from a config key resolved through ApiConfigUtil; the
 * parameterless and logger-only constructors leave it null.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using Microsoft.Extensions.Logging;
using SyleVel.Services.Api.Extensions;

namespace SyleVel.Services.Api;

public class ApiServiceWithSettings : ApiService {
	
	/// <summary>
	/// Null unless a settings-taking constructor ran or a subclass assigns it. The overloads
	/// without a settings argument dereference it, so it must be set before they are called.
	/// </summary>
	protected ApiServiceSettings m_settings;

	public ApiServiceWithSettings() { }
	[CLSCompliant( false )]
	public ApiServiceWithSettings( ILogger logger ) : base( logger ) { }

	public ApiServiceWithSettings( ApiServiceSettings settings ) : this() {
		m_settings = settings;
	}
	[CLSCompliant( false )]
	public ApiServiceWithSettings( ApiServiceSettings settings, ILogger logger ) : this( logger ) {
		m_settings = settings;
	}

	[CLSCompliant( false )]
	protected ApiServiceWithSettings( string apiConfigKey, ILogger logger ) : this( ApiConfigUtil.GetApiSettingsFromConfig( apiConfigKey ), logger ) { }
	[CLSCompliant( false )]
	protected ApiServiceWithSettings( string apiConfigKey, ApiServicesConfig configuration, ILogger logger ) : this( ApiConfigUtil.GetApiSettingsFromConfig( apiConfigKey, configuration ), logger ) { }

	public ApiServiceSettings Settings => m_settings;

	protected FormUrlEncodedRequest CreateFormUrlEncodedRequestFromSettings( Uri url ) {
		return CreateFormUrlEncodedRequestFromSettings( url, HttpMethod.Get );
	}

	protected FormUrlEncodedRequest CreateFormUrlEncodedRequestFromSettings( Uri url, HttpMethod method ) {
		return CreateFormUrlEncodedRequestFromSettings( Settings, url, method );
	}

	protected FormUrlEncodedRequest CreateFormUrlEncodedRequestFromSettings( ApiServiceSettings settings, Uri url ) {
		return CreateFormUrlEncodedRequestFromSettings( settings, url, HttpMethod.Get );
	}

	/// <summary>
	/// Each request gets its own copy of DefaultHeaders, so headers added to a request leave the
	/// shared settings untouched. DefaultHeaders must not be null, or the Dictionary copy
	/// constructor throws. The initializer runs after the constructor, so DefaultAuthorizationToken
	/// is assigned after the user name and password have been passed in.
	/// </summary>
	protected FormUrlEncodedRequest CreateFormUrlEncodedRequestFromSettings( ApiServiceSettings settings, Uri url, HttpMethod method ) {
		return new FormUrlEncodedRequest( settings.AuthorizationScheme, settings.UserName, settings.Password, url ) {
			       Method = method,
			       DefaultAuthorizationToken = settings.DefaultAuthorizationToken,
			       Headers = new Dictionary<string, string>( settings.DefaultHeaders ),
			       Proxy = settings.GetProxy(),
			       Timeout = settings.Timeout
		};
	}

	protected ApiRequest CreateRequestFromSettings( Uri url ) {
		return CreateRequestFromSettings( url, HttpMethod.Get );
	}

	protected ApiRequest CreateRequestFromSettings( Uri url, HttpMethod method ) {
		return CreateRequestFromSettings( Settings, url, method );
	}

	protected ApiRequest CreateRequestFromSettings( ApiServiceSettings settings, Uri url ) {
		return CreateRequestFromSettings( settings, url, HttpMethod.Get );
	}

	/// <summary>
	/// Uses the same mapping as the form-encoded variant; only the request type differs.
	/// </summary>
	protected ApiRequest CreateRequestFromSettings( ApiServiceSettings settings, Uri url, HttpMethod method ) {
		return new ApiRequest( settings.AuthorizationScheme, settings.UserName, settings.Password, url ) {
			       Method = method,
			       DefaultAuthorizationToken = settings.DefaultAuthorizationToken,
			       Headers = new Dictionary<string, string>( settings.DefaultHeaders ),
			       Proxy = settings.GetProxy(),
			       Timeout = settings.Timeout
		};
	}

	protected ApiRequest<T> CreateRequestFromSettings<T>( Uri url ) {
		return CreateRequestFromSettings<T>( url, HttpMethod.Get );
	}

	protected ApiRequest<T> CreateRequestFromSettings<T>( Uri url, HttpMethod method ) {
		return CreateRequestFromSettings<T>( Settings, url, method );
	}

	protected ApiRequest<T> CreateRequestFromSettings<T>( ApiServiceSettings settings, Uri url ) {
		return CreateRequestFromSettings<T>( settings, url, HttpMethod.Get );
	}

	protected ApiRequest<T> CreateRequestFromSettings<T>( ApiServiceSettings settings, Uri url, HttpMethod method ) {
		return new ApiRequest<T>( settings.AuthorizationScheme, settings.UserName, settings.Password, url ) {
			       Method = method,
			       DefaultAuthorizationToken = settings.DefaultAuthorizationToken,
			       Headers = new Dictionary<string, string>( settings.DefaultHeaders ),
			       Proxy = settings.GetProxy(),
			       Timeout = settings.Timeout
		};
	}

}
