/*
 * Holds lookup results grouped by lookup option in one dictionary, which is the only serialized
 * member. An indexer gathers the entries for a combination of option flags. Each named property
 * returns the list stored under one option, or a shared empty collection when that option is
 * absent.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup;
using SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Request;
using SyleVel.LorsaRio.Models.Enums;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.CommonLookup.Response
{
    [JsonObject(MemberSerialization.OptIn)]
    public class CommonLookupInfo
    {
        /// <summary>
        /// Protected, so only subclasses can reach or replace the dictionary itself.
        /// </summary>
        [JsonProperty]
        protected IDictionary<CommonLookupOption, List<LookupItemInfo>> Data { get; set; }
        /// <summary>
        /// One shared, read-only empty list handed out by every named property whose option is
        /// missing, instead of null.
        /// </summary>
        protected static readonly IReadOnlyCollection<LookupItemInfo> EmptyCollection = Enumerable.Empty<LookupItemInfo>().ToList().AsReadOnly();

        public ReadOnlyCollection<LookupItemInfo> this[CommonLookupOption index]
        {
            get
            {
                // Picks each entry whose key's flags are all set in index and joins their lists in
                // dictionary order. For example, index = State | DriverStatus returns both of
                // those lists. A key of value zero matches any index. Each call builds a fresh
                // read-only list, and empty Data yields an empty one.
                return Data.Where(entry => index.HasFlag(entry.Key)).SelectMany(entry => entry.Value).ToList().AsReadOnly();
            }
        }

        public CommonLookupInfo()
        {
            Data = new Dictionary<CommonLookupOption, List<LookupItemInfo>>();
        }

        /// <summary>
        /// The stored list itself is returned, not a copy, so later changes to it show through; the
        /// nine properties below work the same way.
        /// </summary>
        public IReadOnlyCollection<LookupItemInfo> StateNames =>
            (Data.ContainsKey(CommonLookupOption.State)) ? Data[CommonLookupOption.State] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> DriverStatuses =>
            (Data.ContainsKey(CommonLookupOption.DriverStatus)) ? Data[CommonLookupOption.DriverStatus] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> LienholderTypes =>
            (Data.ContainsKey(CommonLookupOption.LienHolderType)) ? Data[CommonLookupOption.LienHolderType] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> MaritalStatuses =>
            (Data.ContainsKey(CommonLookupOption.MaritalStatus)) ? Data[CommonLookupOption.MaritalStatus] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> RelationshipStatuses =>
            (Data.ContainsKey(CommonLookupOption.RelationshipStatus)) ? Data[CommonLookupOption.RelationshipStatus] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> VehicleClasses =>
            (Data.ContainsKey(CommonLookupOption.VehicleClass)) ? Data[CommonLookupOption.VehicleClass] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> VehicleMakes =>
            (Data.ContainsKey(CommonLookupOption.VehicleMake)) ? Data[CommonLookupOption.VehicleMake] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> VehicleModels =>
            (Data.ContainsKey(CommonLookupOption.VehicleModel)) ? Data[CommonLookupOption.VehicleModel] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> VehicleStyles =>
            (Data.ContainsKey(CommonLookupOption.VehicleStyle)) ? Data[CommonLookupOption.VehicleStyle] : EmptyCollection;

        public IReadOnlyCollection<LookupItemInfo> VehicleCategories =>
            (Data.ContainsKey(CommonLookupOption.VehicleCategory)) ? Data[CommonLookupOption.VehicleCategory] : EmptyCollection;
    }
}
