using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Represents an outgoing request to modify the coverages on
    /// an endorsement for a specified vehicle.
    /// </summary>
    public class ModifyVehicleCoverageRequest: RestRequestObject
    {
        /// <summary>
        /// Gets the unique key associated with the bundle.
        /// </summary>
        public BundleKey BundleKey { get; private set; }

        /// <summary>
        /// Gets the quote number associated with the quote.
        /// </summary>
        public int QuoteNumber { get; private set; }

        /// <summary>
        /// Gets the vehicle [no] that is affected by the operation.
        /// </summary>
        public int VehicleKey { get; private set; }

        /// <summary>
        /// Gets the collection of coverage modifications to make.
        /// </summary>
        [JsonProperty("ChangeCoverageRequests")]
        public ModifyCoverageItemCollection Coverages { get; private set; }

        /// <summary>
        /// Creates a new instance of the ModifyVehicleCoverageRequest class.
        /// </summary>
        /// <param name="bundleKey">The key value identifying the 
        /// unique combination of product and rating systems for the
        /// endorsement bundle that has the coverages that will be changed.</param>
        /// <param name="quoteNumber">The specific PolicyVersionNo in Fire Rating 
        /// for the bundle that is having the coverages changed.</param>
        /// <param name="vehicleKey">The unique integer value identifying the 
        /// vehicle on the bundle whose coverages are being changed.</param>
        /// <exception cref="ArgumentNullException">The 'bundleKey' parameter
        /// cannot be null.</exception>
        /// <exception cref="ArgumentOutOfRangeException">The 'quoteNumber' parameter
        /// must be a non-negative integer OR
        /// The 'vehicleKey' must be a positive integer or -1.</exception>
        public ModifyVehicleCoverageRequest(BundleKey bundleKey, int quoteNumber, int vehicleKey)
        {
            // An empty key is rejected the same as a null one, and both are reported as
            // ArgumentNullException.
            if (BundleKey.IsNullOrEmpty(bundleKey))
                throw new ArgumentNullException(nameof(bundleKey));
            if (quoteNumber < 0)
                throw new ArgumentOutOfRangeException(nameof(quoteNumber));
            // The value -1 is let through on purpose, so the lowest accepted vehicle key is -1 and
            // -2 is the first one rejected.
            if (vehicleKey < -1)
                throw new ArgumentOutOfRangeException(nameof(vehicleKey));

            this.BundleKey = bundleKey;
            this.QuoteNumber = quoteNumber;
            this.VehicleKey = vehicleKey;
            // Starts with an empty collection, so a request that goes out with no items sends an
            // empty ChangeCoverageRequests array.
            this.Coverages = new ModifyCoverageItemCollection();
        }

        /// <summary>
        /// Represents an item within the request that determines which 
        /// coverage is being changed on the bundle, which characteristic
        /// most be patched, and what the update value should be.
        /// </summary>
        [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
        public class ModifyCoverageItem
        {
            /// <summary>
            /// Gets the name of the coverage being modified.
            /// </summary>
            [JsonProperty("CoverageName")]
            public string Name { get; private set; }

            /// <summary>
            /// Gets the new limit value for the coverage.
            /// </summary>
            public string Limit { get
                {
                    // A limit that was never set reads as an empty string, not null, because the
                    // Limit patch only exists once the setter has run.
                    var item = Patches.FirstOrDefault(record => record.Path == nameof(Limit));
                    return item?.Value ?? string.Empty;
                }
                set
                {
                    // Setting the limit twice reuses the same patch and only overwrites its value,
                    // so the document never holds two Limit entries.
                    var item = Patches.FirstOrDefault(record => record.Path == nameof(Limit));
                    if (item is null)
                    {
                        // The patch path is the property name itself, "Limit", so renaming this
                        // property changes what is sent to the service.
                        item = new();
                        item.Path = nameof(Limit);
                        item.Operation = PatchOperation.Replace;
                        Patches.Add(item);
                    }

                    item.Value = value;
                }
            }

            /// <summary>
            /// Gets the collection of patches to perform on the item.
            /// </summary>
            [JsonProperty("PatchDocument")]
            private List<Patch> Patches { get; set; }

            /// <summary>
            /// Adds the specified attribute to this patch document.
            /// </summary>
            /// <param name="attribute">The attribute to add.</param>
            public void AddAttribute(CoverageAttributesFlag attribute)
            {
                Patch attributePatch;

                // Each flag maps to exactly one patch path; a value not listed here, including a
                // combined flag value, leaves the document unchanged.
                switch(attribute)
                {
                    case CoverageAttributesFlag.Cancelled:
                        attributePatch = Patches.FirstOrDefault(record => record.Path == "IsCancelled");
                        if (attributePatch is null)
                        {
                            attributePatch = new();
                            attributePatch.Path = "IsCancelled";
                            Patches.Add(attributePatch);
                        }
                        break;
                    case CoverageAttributesFlag.Deleted:
                        attributePatch = Patches.FirstOrDefault(record => record.Path == "IsDeleted");
                        if (attributePatch is null)
                        {
                            attributePatch = new();
                            attributePatch.Path = "IsDeleted";
                            Patches.Add(attributePatch);
                        }
                        break;
                    case CoverageAttributesFlag.New:
                        attributePatch = Patches.FirstOrDefault(record => record.Path == "IsNew");
                        if (attributePatch is null)
                        {
                            attributePatch = new();
                            attributePatch.Path = "IsNew";
                            Patches.Add(attributePatch);
                        }
                        break;
                    default:
                        return;
                }

                // Operation and value are written after the switch, so calling this on an existing
                // patch switches it from "false" to "true".
                attributePatch.Operation = PatchOperation.Replace;
                attributePatch.Value = "true";
            }

            /// <summary>
            /// Removes the specified attribute from this patch document.
            /// </summary>
            /// <param name="attribute">The attribute to remove.</param>
            public void RemoveAttribute(CoverageAttributesFlag attribute)
            {
                // Removing an attribute does not delete the patch. It adds or updates a replace
                // patch whose value is "false", so the service is told the flag is off.
                Patch attributePatch;

                switch (attribute)
                {
                    case CoverageAttributesFlag.Cancelled:
                        attributePatch = Patches.FirstOrDefault(record => record.Path == "IsCancelled");
                        if (attributePatch is null)
                        {
                            attributePatch = new();
                            attributePatch.Path = "IsCancelled";
                            Patches.Add(attributePatch);
                        }
                        break;
                    case CoverageAttributesFlag.Deleted:
                        attributePatch = Patches.FirstOrDefault(record => record.Path == "IsDeleted");
                        if (attributePatch is null)
                        {
                            attributePatch = new();
                            attributePatch.Path = "IsDeleted";
                            Patches.Add(attributePatch);
                        }
                        break;
                    case CoverageAttributesFlag.New:
                        attributePatch = Patches.FirstOrDefault(record => record.Path == "IsNew");
                        if (attributePatch is null)
                        {
                            attributePatch = new();
                            attributePatch.Path = "IsNew";
                            Patches.Add(attributePatch);
                        }
                        break;
                    default:
                        return;
                }

                attributePatch.Operation = PatchOperation.Replace;
                attributePatch.Value = "false";
            }

            /// <summary>
            /// Initializes a new instance of the ModifyCoverageItem class.
            /// </summary>
            /// <param name="name">The name of the coverage being changed.</param>
            /// <exception cref="ArgumentException">The 'name' cannot be null or empty.</exception>
            public ModifyCoverageItem(string name)
            {
                // The name is the collection key, so it must be present before the item can be
                // stored in a keyed collection.
                if (String.IsNullOrEmpty(name))
                    throw new ArgumentException(nameof(name));

                this.Patches = new List<Patch>();
                this.Name = name;
            }

            /// <summary>
            /// Represents the serializable form of a patch document operation.
            /// </summary>
            [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
            private class Patch
            {
                /// <summary>
                /// Gets or sets the operation to perform.
                /// </summary>
                [JsonProperty("op")]
                public string Operation { get; set; }

                /// <summary>
                /// Gets or sets the path within the object graph the operation is to change.
                /// </summary>
                [JsonProperty("path")]
                public string Path { get; set; }

                /// <summary>
                /// Gets or sets the value to set.
                /// </summary>
                [JsonProperty("value")]
                public string Value { get; set; }
            }
        }

        /// <summary>
        /// Represents the collection of individual coverage items to be modified.
        /// </summary>
        [JsonArray]
        public class ModifyCoverageItemCollection: KeyedCollection<string, ModifyCoverageItem>
        {
            /// <summary>
            /// Adds a new record to the collection.
            /// </summary>
            /// <param name="name">The name of the coverage.</param>
            /// <param name="limit">The new limit value.</param>
            public void Add(string name, string limit)
            {
                var item = new ModifyCoverageItem(name);
                // The limit is set before the item is added, so if the name is already in the
                // collection the add throws after the item has been built but before it is stored.
                item.Limit = limit;

                Add(item);
            }

            /// <summary>
            /// Adds a series of records to the collection.
            /// </summary>
            /// <param name="collection">The collection of records to add.</param>
            /// <exception cref="ArgumentNullException">The 'collection' parameter
            /// cannot be null.</exception>
            /// <exception cref="ArgumentException">The 'collection' parameter
            /// cannot have any values that already exist in the collection.</exception>
            public void AddRange(IEnumerable<ModifyCoverageItem> collection)
            {
                if (collection is null)
                    throw new ArgumentNullException(nameof(collection));
                // Intersect compares item references, not names, so a new item whose name matches
                // an existing one passes this check. base.Add then throws partway through the
                // loop, and the items added before it stay in the collection.
                if (collection.Intersect(this.Items).Any())
                    throw new ArgumentException(nameof(collection));

                foreach(var item in collection)
                {
                    // Null entries are skipped without error rather than stored.
                    if (item is not null)
                        base.Add(item);
                }
            }

            /// <inheritdoc/>
            protected override string GetKeyForItem(ModifyCoverageItem item) => item.Name;

            /// <summary>
            /// Initializes a new instance of the ModifyCoverageItemCollection class.
            /// </summary>
            internal ModifyCoverageItemCollection()
            {
            }
        }
    }
}
