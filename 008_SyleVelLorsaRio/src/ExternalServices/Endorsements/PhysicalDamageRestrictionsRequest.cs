using System;
using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Only members marked with JsonProperty are serialized, so any new property needs the
    /// attribute to reach the service.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class PhysicalDamageRestrictionsRequest: RestRequestObject
    {
        /// <summary>
        /// Gets the value that will be used if you choose not to
        /// specify a specific product to check.
        /// </summary>
        public static readonly string DefaultProductCode = "All";

        /// <summary>
        /// Gets the value that will be used if you choose not to specify 
        /// a specific vehicle category to check.
        /// </summary>
        public static readonly string DefaultVehicleCategory = "All";

        /// <summary>
        /// Gets the value that will be used if you choose not to specify 
        /// the specific restriction area to be checked.
        /// </summary>
        public static readonly string DefaultRestrictionType = "Both";

        /// <summary>
        /// Gets the two-character state abbreviation,
        /// </summary>
        [JsonProperty("State")]
        public string StateAbbreviation { get; private set; }

        /// <summary>
        /// Gets the postal code.
        /// </summary>
        [JsonProperty("ZipCode")]
        public PostalCode PostalCode { get; private set; }

        /// <summary>
        /// Gets or sets the three-character product identifier for the quote with which to
        /// check the restriction.
        /// </summary>
        /// <remarks>
        /// The default value for the request is "All". If you omit setting a value, the
        /// service will interpret this as a request to check all product types to see
        /// if there is a restriction.
        /// </remarks>
        [JsonProperty("Product")]
        public string ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the two-character vehicle category being checked.
        /// </summary>
        /// <remarks>
        /// The default value for the request is "All". If you omit setting a value, the
        /// service will interpret this as a request to check all vehicle categories to see
        /// if there is a restriction.
        /// </remarks>
        [JsonProperty("VehicleType")]
        public string VehicleCategory { get; set; }

        /// <summary>
        /// Gets or sets the restriction area being examined
        /// </summary>
        /// <remarks>
        /// The default value for the request is "Both". If you omit setting a value, the
        /// service will interpret this as a request to check both the geographic and
        /// nongeographic restriction areas.
        /// </remarks>
        [JsonProperty("PhysicalDamageRestriction")]
        public string RestrictionType { get; set; }

        /// <summary>
        /// Gets the day, month and year to use as the rating date
        /// </summary>
        [JsonProperty]
        public DateTime RatingDate { get; set; }

        /// <summary>
        /// Initializes a new instance of the PhysicalDamageRestrictionsRequest class.
        /// </summary>
        /// <param name="stateAbbreviation">The two-character state code of the state
        /// associated with the request.</param>
        /// <param name="postalCode">The postal code associated with the state abbreviation
        /// to be checked.</param>
        public PhysicalDamageRestrictionsRequest(string stateAbbreviation, PostalCode postalCode)
        {
            // An empty state is rejected the same as a null one, and both are reported as
            // ArgumentNullException.
            if (string.IsNullOrEmpty(stateAbbreviation))
                throw new ArgumentNullException(nameof(stateAbbreviation));
            if (PostalCode.IsNullOrEmpty(postalCode))
                throw new ArgumentNullException(nameof(postalCode));

            this.StateAbbreviation = stateAbbreviation;
            this.PostalCode = postalCode;
            // The rating date defaults to today in the server's local time, with the time of day
            // removed. Callers rating a different date must set it after construction.
            this.RatingDate = DateTime.Now.Date;
            // These defaults ask the service to check every product, every vehicle category and
            // both restriction areas until the caller narrows them.
            this.ProductCode = DefaultProductCode;
            this.VehicleCategory = DefaultVehicleCategory;
            this.RestrictionType = DefaultRestrictionType;
        }
    }
}
