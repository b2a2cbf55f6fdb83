using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Endorsement values beyond Key and ExpirationDate are not mapped to properties; they are read
    /// on demand from the ExtensionData held by the base DTO, so each access re-queries the JSON.
    /// </summary>
    public class EndorsementBundle: Models.DataTransferObject
    {
        /// <summary>
        /// Returned by QuoteNumber only when the payload root is absent, so callers can tell "no
        /// payload" apart from a payload that lacks the quote number, which throws instead.
        /// </summary>
        private static readonly int InvalidQuoteNumber = -1;

        /// <summary>
        /// JSONPath expressions passed to TryGetToken; the filter picks the product entry that has
        /// a Core node, so changing the payload shape means changing these paths together.
        /// </summary>
        private static class Schema
        {
            /// <summary>
            /// Location of the root node containing the endorsement data this DTO serves.
            /// </summary>
            public static readonly string PayloadKey = "Payload";

            /// <summary>
            /// Location of the quote number value within extended payload data.
            /// </summary>
            public static readonly string QuoteNumberTokenPath = "Products.[?(@Product.Core)].Product.Core.QuoteNum";

            /// <summary>
            /// Location of the driver data collection.
            /// </summary>
            public static readonly string DriversTokenPath = "Products.[?(@Product.Core)].Product.Drivers";

            /// <summary>
            /// Location of the account holder id location within extension data.
            /// </summary>
            public static readonly string AccountHolderIdPath = "Products.[?(@Product.Core)].Product.Core.AccountHolderId";
        }

        /// <summary>
        /// Externally assigned identified for the bundle.
        /// </summary>
        [JsonProperty(PropertyName = "Id", NullValueHandling = NullValueHandling.Include)]
        public BundleKey Key { get; private set; }

        /// <summary>
        /// Fetches the account holder integer key value from within the extension data of the DTO.
        /// </summary>
        /// <exception cref="System.Collections.Generic.KeyNotFoundException">The AccountHolderKey was not found at the expected path.</exception>
        /// <returns>Returns the key value resolved from the extension data collection of the DTO.</returns>
        public int AccountHolderKey
        {
            get
            {
                JToken temp;
                // Unlike QuoteNumber and Drivers, this does not check for the payload root first,
                // so a missing payload also ends in the KeyNotFoundException.
                if (TryGetToken(Schema.AccountHolderIdPath, out temp))
                {
                    // Value<int> converts the token, so a non-numeric id throws here rather than
                    // returning a default.
                    return temp.Value<int>();
                }
                throw new KeyNotFoundException("The AccountHolderKey was not found at the expected path.");
            }
        }

        /// <summary>
        /// List of drivers found within the response bundle.
        /// </summary>
        public DriverCollection Drivers
        {
            get
            {
                JToken temp;
                // The payload check comes first so a bundle without a payload yields the shared
                // empty collection instead of an exception.
                if (ExtensionData.ContainsKey(Schema.PayloadKey) &&
                    TryGetToken(Schema.DriversTokenPath, out temp))
                {
                    temp.Children();
                    // Each child of the drivers node must be a JProperty keyed by the driver key;
                    // the cast throws on any other token shape, for example if drivers arrive as
                    // an array.
                    return new DriverCollection(
                        temp.Children().Select((child) =>
                        {
                            return new Driver((JProperty)child);
                        }).ToList()
                    );
                }
                // One shared read-only instance; it is safe to hand out because the collection
                // cannot be modified.
                return DriverCollection.Empty;
            }
        }

        /// <summary>
        /// Expiration date assigned to this bundle.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Include)]
        public DateTime ExpirationDate { get; private set; }

        /// <summary>
        /// Fetches the quote number from extended data, if present.
        /// </summary>
        /// <exception cref="System.Collections.Generic.KeyNotFoundException">The QuoteNumber was not found at the expected path.</exception>
        /// <returns>Returns the quote number found within the extension data collection of the DTO.</returns>
        public int QuoteNumber
        {
            get
            {
                // Three outcomes: no payload gives InvalidQuoteNumber, a payload without the path
                // throws, and otherwise the converted value is returned.
                if (ExtensionData.ContainsKey(Schema.PayloadKey))
                {
                    JToken temp;
                    if (TryGetToken(Schema.QuoteNumberTokenPath, out temp))
                    {
                        return temp.Value<int>();
                    }
                    throw new KeyNotFoundException("The QuoteNumber was not found at the expected path.");
                }
                return InvalidQuoteNumber;
            }
        }

        public EndorsementBundle()
        {
            // Defaults keep the properties non-null and set to known sentinels until
            // deserialization overwrites them through the private setters.
            Key = BundleKey.Empty;
            ExpirationDate = DateTime.MinValue;
        }

        public class DriverCollection : ReadOnlyCollection<Driver>
        {
            internal DriverCollection(IList<Driver> list) : base(list) { }
            /// <summary>
            /// Shared by every bundle whose drivers cannot be resolved.
            /// </summary>
            internal static readonly DriverCollection Empty = new DriverCollection(new List<Driver>());
        }

        public class Driver
        {
            private readonly JProperty Data;

            /// <summary>
            /// Internally assigned key value for the driver.
            /// </summary>
            public string Key
            {
                get
                {
                    // The driver key is the property name in the payload, not a field inside the
                    // driver object.
                    return Data.Name;
                }
            }

            /// <summary>
            /// Driver full name(first and last).
            /// </summary>
            public string Name
            {
                get
                {
                    // Throws if FirstName or LastName is missing, since SelectToken then returns
                    // null; a null value yields only the other name with a single space.
                    return Data.Value.SelectToken(@"FirstName").Value<string>() +
                        " " +
                        Data.Value.SelectToken(@"LastName").Value<string>();
                }
            }

            internal Driver(JProperty data)
            {
                if(data == null)
                {
                    throw new ArgumentNullException("data");
                }
                Data = data;
            }
        }
    }
}
