/*
 * Turns ApiServiceSettings into an ApiProxy tagged with a Base64 SHA-256 thumbprint of its proxy
 * values, so equal settings give equal thumbprints.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace SyleVel.Services.Api
{
	/// <summary>
	/// Provides API Extensions
	/// </summary>
	public static class ApiProxyExtensions
	{

		public static ApiProxy GetProxy(this ApiServiceSettings settings) {
			if (settings == null)
				return null;
			// An explicit false returns a bare proxy with no address or thumbprint; null or true
			// build the full proxy.
			if (settings.UseProxy.HasValue) {
				if(settings.UseProxy.Value == false)
					return new ApiProxy() { UseProxy = false };
			}

			ICredentials cred = null;
			if (!String.IsNullOrWhiteSpace(settings.ProxyUserName))
				cred = new NetworkCredential(settings.ProxyUserName, settings.ProxyPassword);
			var proxy = new ApiProxy(settings.ProxyAddress, settings.BypassProxyOnLocal.GetValueOrDefault(), settings.ProxyBypassList, cred);
			if (settings.UseProxy.HasValue)
				proxy.UseProxy = settings.UseProxy.Value;
			if (settings.UseDefaultProxyCredentials.HasValue)
				proxy.UseDefaultCredentials = settings.UseDefaultProxyCredentials.Value;
			// ApiProxy defaults this flag to true, so unless the settings say false, the user-name
			// credential built above is replaced.
			if (proxy.UseDefaultCredentials)
				proxy.Credentials = CredentialCache.DefaultNetworkCredentials;

			// Null values join as empty text and the whole string is lowercased, so settings that
			// differ only in letter case get the same thumbprint.
			var thumb = string.Join("|", settings.ProxyUserName, settings.ProxyPassword, settings.ProxyAddress, settings.BypassProxyOnLocal.GetValueOrDefault().ToString(), string.Join(",", settings.ProxyBypassList ?? new string[] { }), settings.UseDefaultProxyCredentials.GetValueOrDefault().ToString()).ToLowerInvariant();
			proxy.ThumbPrint = Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(thumb)));
			return proxy;
		}

		/// <summary>
		/// A missing key yields defaultValue, so ApiProxy gets null for a scheme with no mapped
		/// proxy.
		/// </summary>
		internal static TV GetValue<TK,TV>(this IDictionary<TK, TV> dict, TK key, TV defaultValue = default(TV))
		{
			if (!dict.TryGetValue(key, out var res))
				return defaultValue;
			return res;
		}
	}
}
