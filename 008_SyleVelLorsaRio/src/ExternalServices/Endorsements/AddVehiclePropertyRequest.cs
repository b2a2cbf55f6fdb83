/*
 * Request that attaches free-form properties to one vehicle on an endorsement quote. The
 * constructor rejects a missing bundle key and creates an empty dictionary for callers to fill;
 * its entries go out under HashData.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    public class AddVehiclePropertyRequest : RestRequestObject
    {
        public BundleKey BundleKey { get; private set; }

        public int VehicleKey { get; private set; }

        public int QuoteNumber { get; private set; }

        [JsonProperty("HashData")]
        public Dictionary<string, object> VehicleProperties { get; private set; }

        /// <summary>
        /// The vehicle key and quote number are stored unchecked.
        /// </summary>
        public AddVehiclePropertyRequest(BundleKey bundleKey, int vehicleKey, int quoteNumber)
        {
            if (BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException("bundleKey");
            }

            BundleKey = bundleKey;
            VehicleKey = vehicleKey;
            QuoteNumber = quoteNumber;
            VehicleProperties = new Dictionary<string, object>();
        }
    }
}
