using System;
using System.Collections.Generic;
using System.Net;
using System.Text.RegularExpressions;

namespace SyleVel.Services.Api {
	/// <summary>
	/// Web proxy for API services.
	/// </summary>
	public class ApiProxy : IApiWebProxy
	{
		/// <summary>
		/// Used when no per-scheme table is set; once ProxyHostAddresses has been read, the table
		/// takes over and this is ignored by GetProxy.
		/// </summary>
		Uri m_proxyAddress;
		List<string> m_bypassList;
		ICredentials m_credentials;
		Dictionary<string, Uri> m_proxyHostAddresses;
		Regex[] m_regexBypassList;
		bool m_bypassOnLocal;
		public ApiProxy()
			: this( (Uri)null, false, null, null )
		{
		}
		public ApiProxy( Uri address )
			: this( address, false, null, null )
		{
		}
		public ApiProxy( Uri address, bool bypassOnLocal )
			: this( address, bypassOnLocal, null, null )
		{
		}
		public ApiProxy( Uri address, bool bypassOnLocal, string[] bypassList )
			: this( address, bypassOnLocal, bypassList, null )
		{
		}
		/// <summary>
		/// Field initializers run before the constructor body, so both flags start true for every
		/// constructor.
		/// </summary>
		bool m_useProxy = true;
		bool m_useDefaultCredentials = true;
		public ApiProxy( Uri address, bool bypassOnLocal, string[] bypassList, ICredentials credentials )
		{
			this.m_proxyAddress = address;
			this.m_bypassOnLocal = bypassOnLocal;
			if ( bypassList!=null ) {
				this.m_bypassList = new List<string>( bypassList );
				// Passing true lets an invalid pattern throw here, at configuration time.
				UpdateRegExList( true );
			}
			this.m_credentials = credentials;
		}
		/// <summary>
		/// The host is inserted unescaped, so an IPv6 literal must already carry brackets.
		/// </summary>
		public ApiProxy( string host, int port )
			: this( new Uri( string.Format( "http://{0}:{1}", host, port ) ), false, null, null )
		{
		}
		public ApiProxy( string address )
			: this( CreateProxyUri( address ), false, null, null )
		{
		}
		public ApiProxy( string address, bool bypassOnLocal )
			: this( CreateProxyUri( address ), bypassOnLocal, null, null )
		{
		}
		public ApiProxy( string address, bool bypassOnLocal, string[] bypassList )
			: this( CreateProxyUri( address ), bypassOnLocal, bypassList, null )
		{
		}
		public ApiProxy( string address, bool bypassOnLocal, string[] bypassList, ICredentials credentials )
			: this( CreateProxyUri( address ), bypassOnLocal, bypassList, credentials )
		{
		}

		/// <summary>
		/// Gets or sets the ThumbPrint of the proxy.
		/// </summary>
		public string ThumbPrint { get; set; }

		/// <summary>
		/// Gets or sets the UseProxy flag indicating if the proxy is used by the client.
		/// Returns true if the proxy is to be used by the client, false if the proxy is not to be used by the client. The default value is true.
		/// </summary>
		/// <value>True if the proxy is to be used by the client, false if the proxy is not to be used by the client. The default value is true.</value>
		public bool UseProxy
		{
			get => m_useProxy;
			set => m_useProxy = value;
		}

		/// <summary>
		/// Gets or sets a value indicating with the client will use default proxy authenication credentials.
		/// True when the client use the <see cref="CredentialCache.DefaultCredentials" />; otherwise, false. The default value is true.
		/// </summary>
		/// <value>True when the client will use the <see cref="CredentialCache.DefaultCredentials" />  to authenticate the proxy; otherwise, false. The default value is true.</value>
		public bool UseDefaultCredentials
		{
			get => m_useDefaultCredentials;
			set => m_useDefaultCredentials = value;
		}

		/// <summary>
		/// Gets or sets the <see cref="T:System.Uri" /> address of the proxy.
		/// </summary>
		/// <value>The <see cref="T:System.Uri" /> address of the proxy.</value>
		public Uri Address
		{
			get
			{
				return this.m_proxyAddress;
			}
			set
			{
				// Clearing the per-scheme table makes the new single address take effect again.
				this.m_proxyHostAddresses = null;
				this.m_proxyAddress = value;
			}
		}
		public Dictionary<string, Uri> ProxyHostAddresses {
			get {
				// Reading this property creates an empty table, and from then on a scheme missing
				// from it counts as bypassed.
				if ( this.m_proxyHostAddresses==null )
					this.m_proxyHostAddresses = new Dictionary<string, Uri>( StringComparer.OrdinalIgnoreCase );
				return this.m_proxyHostAddresses;
			}
		}
		public bool BypassProxyOnLocal {
			get {
				return this.m_bypassOnLocal;
			}
			set {
				this.m_bypassOnLocal = value;
			}
		}
		public string[] BypassList {
			get {
				if ( this.m_bypassList==null )
					this.m_bypassList = new List<string>();
				return this.m_bypassList.ToArray();
			}
			set {
				// A null value throws here, since List needs a source collection.
				this.m_bypassList = new List<string>( value );
				UpdateRegExList( true );
			}
		}
		public ICredentials Credentials {
			get {
				return this.m_credentials;
			}
			set {
				this.m_credentials = value;
			}
		}
		/// <summary>
		/// A bypassed destination is returned unchanged, meaning a direct connection.
		/// </summary>
		public Uri GetProxy( Uri destination ) {
			if ( IsBypassedManual( destination ) )
				return destination;
			// Read the proxy host addresses field only once, so that no locking is required.
			Dictionary<string, Uri> currentProxyHashTable = this.m_proxyHostAddresses;
			Uri proxyAddress = currentProxyHashTable!= null
				? currentProxyHashTable.GetValue( destination.Scheme )
				: this.m_proxyAddress;
			// A scheme with no table entry also falls back to a direct connection.
			if ( proxyAddress==null )
				proxyAddress = destination;
			return proxyAddress;
		}

		public bool IsBypassed( Uri host ) {
			return IsBypassedManual( host );
		}


		/// <summary>
		/// Rebuilds all patterns from the current list; with canThrow false a bad pattern disables
		/// regex bypass rather than failing the request.
		/// </summary>
		private void UpdateRegExList( bool canThrow ) {
			Regex[] regExBypassList = null;
			List<string> sourceBypassList = this.m_bypassList;
			try {
				if ( sourceBypassList!=null && sourceBypassList.Count > 0 ) {
					regExBypassList = new Regex[sourceBypassList.Count];
					for ( int i = 0; i < sourceBypassList.Count; i++ ) {
						regExBypassList[i] = new Regex( sourceBypassList[i], RegexOptions.IgnoreCase | RegexOptions.CultureInvariant );
					}
				}
			} catch {
				if ( !canThrow ) {
					this.m_regexBypassList = null;
					return;
				}
				throw;
			}
			this.m_regexBypassList = regExBypassList;
		}

		private bool IsMatchInBypassList( Uri input ) {
			// Patterns are recompiled on every check so that the regex array always matches the
			// list.
			UpdateRegExList( false );
			if ( this.m_regexBypassList == null )
				return false;
			string matchUriString = (input.IsDefaultPort) ? (input.Scheme + "://" + input.Host) : (input.Scheme + "://" + input.Host + ":" + input.Port);
			for ( int i = 0; i < this.m_bypassList.Count; i++ ) {
				if ( this.m_regexBypassList[i].IsMatch( matchUriString ) )
					return true;
			}
			return false;
		}

		private bool IsLocal( Uri host ) {
			string serverValue = host.Host;
			IPAddress localAddress;
			if ( IPAddress.TryParse( serverValue, out localAddress ) ) {
				return IPAddress.IsLoopback( localAddress );
			}
			// A dotless name such as "intranet" is treated as local.
			if ( serverValue.IndexOf( '.' )==-1 )
				return true;
			return false;
		}

		private bool IsLocalInProxyHash( Uri host ) {
			Dictionary<string, Uri> proxyHashtable = this.m_proxyHostAddresses;
			if ( proxyHashtable!=null ) {
				Uri uri = proxyHashtable.GetValue( host.Scheme );
				if ( uri==null )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Order matters: loopback first, then, only when a proxy is set, local, pattern and
		/// per-scheme checks; with no proxy at all everything bypasses.
		/// </summary>
		private bool IsBypassedManual( Uri host ) {
			if (host.IsLoopback)
				return true;
			if ( this.m_proxyHostAddresses != null || this.m_proxyAddress != null ) {
				if ( this.m_bypassOnLocal && IsLocal( host ) )
					return true;
				if ( this.IsMatchInBypassList( host ) )
					return true;
				if ( this.IsLocalInProxyHash( host ) )
					return true;
				return false;
			}
			return true;
		}

		private static Uri CreateProxyUri( string address ) {
			if ( address==null )
				return null;
			if ( (address.IndexOf( "://" ))==-1 )
				address = "http://" + address;
			return new Uri( address );
		}
	}
}
