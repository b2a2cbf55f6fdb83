/*
 * Carries a request that attaches named values to one driver of a quote. The constructor fixes the
 * bundle key, driver key and quote number. Callers then fill the property dictionary, which is
 * serialized under the name "HashData".
 */
#region Using Directives

using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;

#endregion

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	/// <summary>
	/// Represents a request for adding properties to a driver of a quote.
	/// </summary>
	public class AddDriverPropertyRequest
		: RestRequestObject
	{
		#region Properties

		#region AddDriverPropertyRequest Properties

		public BundleKey BundleKey { get; private set; }

		public int DriverKey { get; private set; }

		public int QuoteNumber { get; private set; }

		/// <summary>
		/// The setter is private but the dictionary itself is mutable, so callers add entries to
		/// this instance instead of replacing it.
		/// </summary>
		[JsonProperty("HashData")]
		public Dictionary<string, object> DriverProperties { get; private set; }
		#endregion

		#endregion
		#region Constructors

		#region AddDriverPropertyRequest Constructors

		public AddDriverPropertyRequest(BundleKey bundleKey, int driverKey, int quoteNumber)
		{
			// A null or empty bundle key is rejected, and both cases throw ArgumentNullException.
			// Driver key and quote number are stored without any range check.
			if (BundleKey.IsNullOrEmpty(bundleKey))
			{
				throw new ArgumentNullException(nameof(bundleKey));
			}

			this.BundleKey = bundleKey;
			this.DriverKey = driverKey;
			this.QuoteNumber = quoteNumber;

			// Starts empty so callers can add entries without a null check.
			this.DriverProperties = new Dictionary<string, object>();
		}
		#endregion

		#endregion
	}
}
