/*
 * Request that adds named coverages, each with a limit, to one vehicle on an endorsement quote.
 * Only the Coverages collection is serialized; the bundle key, quote number and vehicle key pick
 * the target. Coverages is a keyed collection indexed by coverage name and written as a JSON array
 * of name-and-limit objects.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;

using Newtonsoft.Json;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    [JsonObject(MemberSerialization.OptIn)]
    public class AddVehicleCoverageRequest : RestRequestObject
    {
        public BundleKey BundleKey { get; private set; }

        public int QuoteNumber { get; private set; }

        public int VehicleKey { get; private set; }

        [JsonProperty]
        public AddCoverageItemCollection Coverages { get; private set; }

        public AddVehicleCoverageRequest(BundleKey bundleKey, int quoteNumber, int vehicleKey)
        {
            if (BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException("bundleKey");
            }

            // Zero passes and only negative quote numbers are rejected; the vehicle key is not
            // checked at all.
            if (quoteNumber < 0)
            {
                throw new ArgumentOutOfRangeException("quoteNumber");
            }

            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
            VehicleKey = vehicleKey;
            Coverages = new AddCoverageItemCollection();
        }

        [JsonObject(MemberSerialization.OptIn)]
        public class AddCoverageItem
        {
            [JsonProperty]
            public string Name { get; set; }

            [JsonProperty]
            public string Limit { get; set; }
        }

        [JsonArray]
        public class AddCoverageItemCollection : KeyedCollection<string, AddCoverageItem>
        {
            internal AddCoverageItemCollection()
            {
            }

            /// <summary>
            /// Throws for a null sequence, and throws for the whole sequence if any item is an
            /// instance already in the collection, since AddCoverageItem compares by reference;
            /// null items are skipped.
            /// </summary>
            public void AddRange(System.Collections.Generic.IEnumerable<AddCoverageItem> collection)
            {
                if (collection == null)
                {
                    throw new ArgumentNullException("collection");
                }

                if (collection.Intersect(Items).Any())
                {
                    throw new ArgumentException("collection");
                }

                foreach (var item in collection)
                {
                    if (item != null)
                    {
                        // Add throws ArgumentException for a name already present, and items added
                        // earlier in the same call stay in the collection.
                        Add(item);
                    }
                }
            }

            protected override string GetKeyForItem(AddCoverageItem item)
            {
                return item.Name;
            }
        }
    }
}
