/*
 * Carries the bundle, vehicle and quote that identify one vehicle, plus the title duration,
 * accident and branded-title flags sent with a vehicle history request.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class VehicleHistoryRequest : RestRequestObject
	{
		public BundleKey BundleKey { get; private set; }
		public int QuoteNumber { get; private set; }
		public int VehicleKey { get; private set; }

		[JsonProperty]
		public int TitleDuration { get; set; }
		
		[JsonProperty]
		public bool HasAccident { get; set; }
		
		[JsonProperty]
		public bool HasBrandedTitle { get; set; }

		/// <summary>
		/// Only a null bundle is rejected; zero is accepted for vehicleKey and quoteNumber because
		/// only negative values throw.
		/// </summary>
		public VehicleHistoryRequest(BundleKey bundle, int vehicleKey, int quoteNumber)
		{
			if (bundle is null)
				throw new ArgumentNullException("bundle");
			if (vehicleKey < 0)
				throw new ArgumentOutOfRangeException("vehicleKey");
			if (quoteNumber < 0)
				throw new ArgumentOutOfRangeException("quoteNumber");

			this.BundleKey = bundle;
			this.VehicleKey = vehicleKey;
			this.QuoteNumber = quoteNumber;
		}
	}
}
