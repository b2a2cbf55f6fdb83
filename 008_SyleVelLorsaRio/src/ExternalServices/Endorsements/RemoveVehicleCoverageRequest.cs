/*
 * Request that names coverages to remove from one vehicle on a quote. The constructor stores its
 * keys as given, without checking them.
 */
using Newtonsoft.Json;

using System.Collections.Specialized;

using SyleVel.LorsaRio;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RemoveVehicleCoverageRequest : RestRequestObject
	{
		public BundleKey BundleKey
		{
			get;
			private set;
		}

		public int QuoteNumber
		{
			get;
			private set;
		}

		public int VehicleKey
		{
			get;
			private set;
		}

		/// <summary>
		/// This is serialized as CoverageNames. The collection is created empty and its setter is
		/// private, so callers add names to the existing instance.
		/// </summary>
		[JsonProperty("CoverageNames")]
		public StringCollection Coverages
		{
			get;
			private set;
		}

		public RemoveVehicleCoverageRequest(BundleKey bundleKey, int quoteNumber, int vehicleKey)
		{
			this.BundleKey = bundleKey;
			this.QuoteNumber = quoteNumber;
			this.VehicleKey = vehicleKey;
			this.Coverages = new StringCollection();
		}
	}
}
