using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.IndependentAgent
{
	/// <summary>
	/// IsWebSalesEnabledApiResponse Class.
	/// </summary>
	public class IsWebSalesEnabledApiResponse
	{
		/// <summary>
		/// Gets or sets a value indicating whether [successful].
		/// </summary>
		/// <value><c>true</c> if [successful]; otherwise, <c>false</c>.</value>
		public bool Successful { get; set; }

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		/// <value>The messages.</value>
		public IList<string> Messages { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether this instance is enabled.
		/// </summary>
		/// <value><c>true</c> if this instance is enabled; otherwise, <c>false</c>.</value>
		public bool IsEnabled { get; set; }
	}
}
