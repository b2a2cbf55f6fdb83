/*
 * Data-contract types for API configuration: one global settings block plus named per-API entries,
 * each of which may name a parent entry by key. ApiServiceSettings holds the connection,
 * credential, proxy, timeout and header values. Its value-type properties are nullable, so an
 * unset value can be told apart from false or zero. Combine layers two settings objects, taking
 * each value from the first where it is set and from the second otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace SyleVel.Services.Api;

[Serializable]
[DataContract( Namespace = "http://SyleVel.Services/Api/" )]
public class ApiServicesConfig {
	[DataMember]
	public ApiServiceSettings GlobalSettings { get; set; }
	[DataMember]
	public Dictionary<string, ApiServiceConfig> ApiSettings { get; set; }

}

[Serializable]
[DataContract( Namespace = "http://SyleVel.Services/Api/" )]
public class ApiServiceConfig : ApiServiceSettings {

	/// <summary>
	/// Names another entry, by key, in ApiServicesConfig.ApiSettings; nothing in this class follows
	/// that key.
	/// </summary>
	[DataMember]
	public string ParentSettingsKey { get; set; }

}

[Serializable]
[DataContract( Namespace = "http://SyleVel.Services/Api/" )]
public class ApiServiceSettings {

	public ApiServiceSettings() {
		// Header names compare case-insensitively here, so "Accept" and "accept" are the same key.
		DefaultHeaders = new Dictionary<string, string>( StringComparer.OrdinalIgnoreCase );
	}

	/// <summary>
	/// The argument must not be null. The header dictionary and the proxy bypass array are copied,
	/// so later edits to one instance do not reach the other.
	/// </summary>
	public ApiServiceSettings( ApiServiceSettings settings ) : this() {
		BaseUri = settings.BaseUri;
		UserName = settings.UserName;
		Password = settings.Password;
		AuthorizationScheme = settings.AuthorizationScheme;
		DefaultAuthorizationToken = settings.DefaultAuthorizationToken;
		ProxyAddress = settings.ProxyAddress;
		BypassProxyOnLocal = settings.BypassProxyOnLocal;
		DefaultHeaders = new Dictionary<string, string>( settings.DefaultHeaders );
		ProxyBypassList = settings.ProxyBypassList?.ToArray();
		ProxyPassword = settings.ProxyPassword;
		ProxyUserName = settings.ProxyUserName;
		UseProxy = settings.UseProxy;
		UseDefaultProxyCredentials = settings.UseDefaultProxyCredentials;
		Timeout = settings.Timeout;
	}

	[DataMember]
	public Uri BaseUri { get; set; }

	[DataMember]
	public TimeSpan? Timeout { get; set; }

	[DataMember]
	public string UserName { get; set; }
	[DataMember]
	public string Password { get; set; }
	[DataMember]
	public string AuthorizationScheme { get; set; }
	[DataMember]
	public string DefaultAuthorizationToken { get; set; }
	[DataMember]
	public string ProxyAddress { get; set; }
	[DataMember]
	public bool? UseProxy { get; set; }
	[DataMember]
	public bool? UseDefaultProxyCredentials { get; set; }
	[DataMember]
	public string ProxyUserName { get; set; }
	[DataMember]
	public string ProxyPassword { get; set; }
	[DataMember]
	public bool? BypassProxyOnLocal { get; set; }
	[DataMember]
	public string[] ProxyBypassList { get; set; }
	[DataMember]
	public Dictionary<string, string> DefaultHeaders { get; set; }

	/// <summary>
	/// If either argument is null, the other argument itself is returned rather than a copy, and
	/// two nulls give null. For scalar values the first wins wherever it is non-null, and false
	/// counts as set, so first.UseProxy = false beats second.UseProxy = true. ProxyBypassList is
	/// taken by reference, not copied.
	/// </summary>
	public static ApiServiceSettings Combine( ApiServiceSettings first, ApiServiceSettings second ) {
        
		if (first == null) {
			return second;
		}

		if (second == null) {
			return first;
		}

		var newSettings = new ApiServiceSettings {
			                                         AuthorizationScheme = first.AuthorizationScheme ?? second.AuthorizationScheme,
			                                         BaseUri = first.BaseUri ?? second.BaseUri,
			                                         DefaultAuthorizationToken = first.DefaultAuthorizationToken ?? second.DefaultAuthorizationToken,
			                                         Password = first.Password ?? second.Password,
			                                         UserName = first.UserName ?? second.UserName,
			                                         UseProxy = first.UseProxy ?? second.UseProxy,
			                                         UseDefaultProxyCredentials = first.UseDefaultProxyCredentials ?? second.UseDefaultProxyCredentials,
			                                         ProxyUserName = first.ProxyUserName ?? second.ProxyUserName,
			                                         ProxyPassword = first.ProxyPassword ?? second.ProxyPassword,
			                                         BypassProxyOnLocal = first.BypassProxyOnLocal ?? second.BypassProxyOnLocal,
													 ProxyBypassList = first.ProxyBypassList ?? second.ProxyBypassList,
                                                     ProxyAddress = first.ProxyAddress ?? second.ProxyAddress,
			                                         Timeout = first.Timeout ?? second.Timeout
		};



		// Headers merge with the first settings winning per key. For example, first {X-A:1} and
		// second {X-A:2, X-B:3} give {X-A:1, X-B:3}.
		if (first != null) {
			newSettings.DefaultHeaders = new Dictionary<string, string>( first.DefaultHeaders );
		}
		if (second != null) {
			foreach (var kvp in second.DefaultHeaders) {
				if (!newSettings.DefaultHeaders.ContainsKey( kvp.Key )) {
					newSettings.DefaultHeaders.Add( kvp.Key, kvp.Value );
				}
			}
		}

		return newSettings;
	}

}
