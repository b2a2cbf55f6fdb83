/*
 * Holds HTTP client settings and applies them in two stages: ConfigurHttpClientHandler copies each
 * setting that has a value onto an HttpClientHandler (proxy, redirects, cookies, decompression,
 * credentials), and ConfigureClient sets the base address, default headers and timeout on the
 * HttpClient built over that handler. Nullable settings left null keep the handler's own defaults.
 * NeedsCustomHandler tells callers whether the handler stage has anything to do. The two
 * SetProperties overloads copy the Properties entries into a handler's property bag, and
 * ConfigurHttpClientHandler runs that copy as its last step.
 */
namespace SyleVel.RefitClient
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Net;
	using System.Net.Http;

	using SyleVel.RefitClient.Handlers;

	public class ApiOptions
	{
		public string BaseAddress { get; set; }
		/// <summary>
		/// Only ConfigureClient reads this; null keeps the HttpClient's own timeout.
		/// </summary>
		public TimeSpan? Timeout { get; set; }
		public bool? AllowAutoRedirect { get; set; }
		/// <summary>
		/// A true value selects GZip only and false selects None; null leaves the handler's setting
		/// as it is.
		/// </summary>
		public bool? AutomaticDecompression { get; set; }
		public int? MaxAutomaticRedirections { get; set; }
		public bool? UseCookies { get; set; }
		public bool? PreAuthenticate { get; set; }
		public bool? UseDefaultCredentials { get; set; }

		public string UserName { get; set; }
		public string Password { get; set; }

		public ProxyOptions ProxySettings { get; set; }

		/// <summary>
		/// Both dictionaries compare keys case-insensitively, so "Accept" and "accept" are one
		/// entry. They are created here and can be filled but not replaced.
		/// </summary>
		public Dictionary<string, string> Properties { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public Dictionary<string, string> DefaultHeaders { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

		public virtual void ConfigurHttpClientHandler(HttpClientHandler handler)
		{
			if (handler == null) throw new ArgumentNullException(nameof(handler));

			// outbound proxy support
			if (!string.IsNullOrWhiteSpace(this.ProxySettings?.ProxyAddress))
			{
				// A proxy is attached only when the address has non-whitespace text; a null
				// ProxySettings skips this whole block.
				var proxy = new WebProxy(this.ProxySettings.ProxyAddress);

				// The proxy's default-credentials flag is overridden only when it is set
				// explicitly.
				if (this.ProxySettings.UseDefaultCredentials.HasValue) proxy.UseDefaultCredentials = this.ProxySettings.UseDefaultCredentials.GetValueOrDefault();
				if (!string.IsNullOrWhiteSpace(this.ProxySettings.UserName))
				{
					// The password may be null. Proxy credentials depend only on the proxy user
					// name having text.
					proxy.Credentials = new NetworkCredential(this.ProxySettings.UserName, this.ProxySettings.Password);
				}

				handler.Proxy = proxy;
			}

			// optionals

			if (this.AllowAutoRedirect.HasValue) handler.AllowAutoRedirect = this.AllowAutoRedirect.GetValueOrDefault();
			if (this.UseCookies.HasValue) handler.UseCookies = this.UseCookies.GetValueOrDefault();
			if (this.PreAuthenticate.HasValue) handler.PreAuthenticate = this.PreAuthenticate.GetValueOrDefault();

			if (this.AutomaticDecompression.HasValue) handler.AutomaticDecompression = this.AutomaticDecompression.GetValueOrDefault() ? DecompressionMethods.GZip : DecompressionMethods.None;
			if (this.MaxAutomaticRedirections.HasValue) handler.MaxAutomaticRedirections = this.MaxAutomaticRedirections.GetValueOrDefault();

			// Server credentials are set only when UserName has non-whitespace text, and Password
			// may be null.
			if (!string.IsNullOrWhiteSpace(this.UserName)) handler.Credentials = new NetworkCredential(this.UserName, this.Password);
			if (this.UseDefaultCredentials.HasValue) handler.UseDefaultCredentials = UseDefaultCredentials.GetValueOrDefault();

			// Runs after every other setting. The returned handler is the same instance and is
			// ignored here.
			this.SetProperties(handler);
		}

		/// <summary>
		/// Each Properties entry overwrites any same-named key already in handler.Properties. The
		/// same handler is returned so the call can be chained.
		/// </summary>
		public virtual HttpClientHandler SetProperties(HttpClientHandler handler)
		{
			if (this.Properties?.Any() == true)
			{
				foreach (var property in this.Properties)
				{
					handler.Properties[property.Key] = property.Value;
				}
			}
			return handler;
		}

		public virtual ISyleVelHandler SetProperties(ISyleVelHandler handler)
		{
			if (this.Properties?.Any() == true)
			{
				foreach (var property in this.Properties)
				{
					handler.Properties[property.Key] = property.Value;
				}
			}
			return handler;
		}

		public virtual void ConfigureClient(HttpClient client)
		{
			if (client == null) throw new ArgumentNullException(nameof(client));

			// new Uri throws when BaseAddress is null or not an absolute URI, so BaseAddress must
			// be set before any client is configured.
			client.BaseAddress = new Uri(this.BaseAddress);

			if (this.DefaultHeaders?.Any() == true)
			{
				foreach (var header in this.DefaultHeaders)
				{
					// Add validates the header and appends to any existing values, so configuring
					// the same client twice duplicates the values.
					client.DefaultRequestHeaders.Add(header.Key, header.Value);
				}
			}

			// optionals
			if (this.Timeout.HasValue) client.Timeout = this.Timeout.Value;
		}

		public virtual bool NeedsCustomHandler()
		{
			// Timeout is left out because it belongs to HttpClient, not to the handler. Example:
			// with only UseCookies = false set, one array entry has a value and the method returns
			// true.
			bool?[] options = { this.AllowAutoRedirect, this.AutomaticDecompression, this.UseCookies, this.PreAuthenticate, this.UseDefaultCredentials };
			return this.ProxySettings?.ProxyAddress != null
				|| !string.IsNullOrWhiteSpace(this.UserName)
				|| options.Any(x => x.HasValue)
				|| this.MaxAutomaticRedirections.HasValue;
		}
	}


	public class ProxyOptions
	{
		public string ProxyAddress { get; set; }
		public bool? UseDefaultCredentials { get; set; }

		public string UserName { get; set; }
		public string Password { get; set; }
	}
}
