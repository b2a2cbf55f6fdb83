using System.Collections;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.GrandCentral
{
	/// <summary>
	/// Class DataStoreApiResponse.
	/// </summary>
	public class DataStoreApiResponse
	{
		/// <summary>
		/// Gets or sets the data store information.
		/// </summary>
		/// <value>
		/// The data store information.
		/// </value>
		public DataStoreApiInfo DataStoreInfo { get; set; }

		/// <summary>
		/// Gets or sets the messages.
		/// </summary>
		/// <value>The messages.</value>
		public IList<string> Messages { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [is successful].
		/// </summary>
		/// <value><c>true</c> if [is successful]; otherwise, <c>false</c>.</value>
		public bool IsSuccessful { get; set; }

		/// <summary>
		/// Gets or sets the correlation id.
		/// </summary>
		/// <value>
		/// The correlation id.
		/// </value>
		public object CorrelationId { get; set; }
	}
}
