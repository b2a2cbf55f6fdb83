namespace SyleVel.Standard.Models.Api.HealthChecks
{
	/// <summary>
	/// Default Headers that need to be added to HttpClient
	/// </summary>
	public class DefaultHeaders
	{
		/// <summary>
		/// Gets or sets the key.
		/// </summary>
		/// <value>
		/// The key.
		/// </value>
		public string Key { get; set; }

		/// <summary>
		/// Gets or sets the user agent.
		/// </summary>
		/// <value>
		/// The user agent.
		/// </value>
		public string UserAgent { get; set; }
	}
}
