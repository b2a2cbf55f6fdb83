/*
 * Finds, numbers and checks Vehicle models. Lookups and id helpers match on each vehicle's own Id,
 * not its dictionary key, and RemoveAndRenumber builds on Get and MaxId to close the gap a removed
 * vehicle leaves. The remaining predicates inspect one vehicle. IsVinValidationRequired calls
 * IsVINOptional, and both treat every commercial line of business as type "CV".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyleVel.Extensions;
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Vehicles.Extensions
{
    public static class VehicleExtensions
    {
        /// <summary>
        /// Returns null when no vehicle matches. SingleOrDefault throws InvalidOperationException
        /// if two vehicles share the Id.
        /// </summary>
        public static Vehicle Get(this IDictionary<int, Vehicle> vehicles, int id) => vehicles.Values.Where(x => x.Id == id).SingleOrDefault();

        /// <summary>
        /// A created vehicle is only returned, never added, so the caller must store it.
        /// </summary>
        public static Vehicle GetOrCreate(this IDictionary<int, Vehicle> vehicles, int id)
        {
            var vehicle = vehicles.Get(id);

            if (vehicle == null)
            {
                vehicle = new Vehicle();
                vehicle.Id = id;
            }

            return vehicle;
        }

        /// <summary>
        /// Returns 0 for an empty sequence instead of letting Max throw. Ids 1, 2 and 5 give 5.
        /// </summary>
        public static int MaxId(this IEnumerable<Vehicle> vehicles) => vehicles.Count() == 0 ? 0 : vehicles.Max(x => x.Id);

        public static int MaxId(this IDictionary<int, Vehicle> vehicles) => vehicles.Values.MaxId();

        /// <summary>
        /// Gaps are not filled: Ids 1, 2 and 5 give 6, and an empty set gives 1.
        /// </summary>
        public static int NextId(this IEnumerable<Vehicle> vehicles) => vehicles.MaxId() + 1;

        public static int NextId(this IDictionary<int, Vehicle> vehicles) => vehicles.Values.NextId();

        /// <summary>
        /// This is not an extension method. It assumes each key equals its vehicle's Id. An absent
        /// id returns the same instance untouched. Otherwise the passed dictionary is changed and a
        /// new one keyed by the renumbered Ids comes back, so callers should use the return value.
        /// </summary>
        public static Dictionary<int, Vehicle> RemoveAndRenumber(Dictionary<int, Vehicle> vehicles, int id)
        {
            if (!vehicles.ContainsKey(id))
                return vehicles;

            vehicles.Remove(id);

            // MaxId is read again on every pass and shrinks as the top vehicle moves down.
            // Removing 2 from 1, 2, 3, 4 moves 3 to 2, then 4 to 3, and stops at 3. Removing 2
            // from 1, 2, 4, 5 gives 1, 3, 4.
            for (var i = id; i < vehicles.MaxId(); i++)
            {
                int nextIndex = i + 1;
                var vehicle = vehicles.Get(nextIndex);
                if (vehicle is null)
                    continue;
                vehicle.Id = i;
                // Child records carry their own VehicleId, so each is repointed to the new Id.
                vehicle.CustomEquipment.ForEachItem(f => f.Value.VehicleId = i);
                vehicle.AdditionalInterests.ForEachItem(f => f.Value.VehicleId = i);
                vehicle.Coverages.ForEachItem(f => f.Value.VehicleId = i);
                vehicle.VehicleHistoryReportInfo.Reports.ForEachItem(f => f.Value.VehicleId = i);
                vehicles.AddOrUpdate(nextIndex, vehicle);
            }

            // The result is keyed by the updated Ids. ToDictionary throws ArgumentException if two
            // vehicles end up with the same Id.
            return vehicles.Select(x => new KeyValuePair<int, Vehicle>(x.Value.Id, x.Value)).ToDictionary(x => x.Key, x => x.Value);
        }

        public static bool IsVHRDisplayable(this Vehicle vehicle) => vehicle.VehicleHistoryReportInfo.OrderStatus == VehicleHistoryOrderStatus.NotOrdered
                                                                     || vehicle.VehicleHistoryReportInfo.OrderStatus == VehicleHistoryOrderStatus.Error
                                                                     || vehicle.VehicleHistoryReportInfo.OrderStatus == VehicleHistoryOrderStatus.NoHit;

        public static bool IsLienHolderDisplayable(this Vehicle vehicle) => vehicle.OwnershipStatus != OwnershipStatus.Owned;

        /// <summary>
        /// IsVINOptional returns AllowVINPattern for both CV and PPA, so this is true only when the
        /// flag is false, the year is 1981 or later and the type is CV or PPA. A 2015 PPA needs
        /// validation with the flag false but not with it true.
        /// </summary>
        public static bool IsVinValidationRequired(this Vehicle vehicle, Common.LineOfBusiness LOB, bool AllowVINPattern) =>
            !vehicle.IsVINOptional(LOB, AllowVINPattern) && vehicle.Year >= 1981 && ((LOB.Product.Equals(Product.Commercial) ? "CV" : vehicle.Type) switch
            {
                "CV" => true,
                "PPA" => true,
                _ => false
            });

        /// <summary>
        /// Codes match case-sensitively. A null or unlisted type falls to the default arm and is
        /// not optional.
        /// </summary>
        public static bool IsVINOptional(this Vehicle vehicle, Common.LineOfBusiness LOB, bool AllowVINPattern) => (LOB.Product.Equals(Product.Commercial) ? "CV" : vehicle.Type) switch
        {
            "NAMN" or "UTIL" or "GC" or "ATV" => true,
            "MC" or "CV" => AllowVINPattern,
            "CAMP" or "TTCO" or "CVAN" or "MOTO" or "AIRS" or "BUSC" or "SEMI" or "TRAI" or "BMOT" or "AMOT" or "CMOT" or "FWTT" or "PCTT" or "PU" or "PPA" or "ABE" => AllowVINPattern,
            _ => false
        };

        /// <summary>
        /// Only the first eight characters are compared, ignoring case. A blank side counts as a
        /// change only if the other side is not blank. A stored VIN under eight characters never
        /// counts as changed, while a shorter new one always does. "ABCDEFGH1" against "abcdefgh2"
        /// returns false.
        /// </summary>
        public static bool IsPrefixChanged(this Vehicle vehicle, string vin)
        {
            if (string.IsNullOrWhiteSpace(vehicle.Vin))
                return !string.IsNullOrWhiteSpace(vin);

            if (string.IsNullOrWhiteSpace(vin))
                return !string.IsNullOrWhiteSpace(vehicle.Vin);

            if (!vehicle.Vin.Equals(vin, StringComparison.OrdinalIgnoreCase))
            {
                if (vehicle.Vin.Length < 8)
                    return false;

                if (vin.Length < 8)
                    return true;

                return !vehicle.Vin[..8].Equals(vin[..8], StringComparison.OrdinalIgnoreCase);
            }

            return false;
        }

        /// <summary>
        /// True for any type except "ppa" once either cost reaches the threshold. With the default
        /// 300000, an original cost of 250000 and a NADA cost of 310000 gives true. Type must not
        /// be null.
        /// </summary>
        public static bool IsHighValueRV(this Vehicle vehicle, int rvCostThreshold = 300000) => !vehicle.Type.Equals("ppa", StringComparison.OrdinalIgnoreCase) && (vehicle.OriginalCostNew >= rvCostThreshold || !(vehicle.VehicleDataServicesInfo.NADACostNew < rvCostThreshold));

        public static bool IsNonNadaRVType(this Vehicle vehicle) => vehicle.Type.Equals("hors", StringComparison.OrdinalIgnoreCase);

        public static bool IsRVAgeInRange(this Vehicle vehicle, int minAge, int maxAge) => vehicle.VehicleAge >= minAge && vehicle.VehicleAge <= maxAge;

        /// <summary>
        /// CPRC and CLRC only count together. One coverage alone does not.
        /// </summary>
        public static bool IsReplacementCostIncluded(this Vehicle vehicle) => vehicle.SettlementOption == SettlementOptions.Replace || vehicle.SettlementOption == SettlementOptions.ReplaceOEM || (vehicle.Coverages.ContainsKey(CoverageCode.CPRC) && vehicle.Coverages.ContainsKey(CoverageCode.CLRC));
    }
}
