/*
 * Splits a vehicle list into non-watercraft and watercraft entries and reports whether any
 * watercraft exists. Removed vehicles are skipped in all three methods. A vehicle counts as
 * watercraft when its Type contains "watercraft", ignoring case. Vehicles without coverages can
 * appear only in the non-watercraft list.
 */
namespace SyleVel.LorsaRio.MobileApps.Core.Helpers
{
    using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
    using System.Collections.Generic;
    using System.Linq;
    using SyleVel.LorsaRio.Maui;
    public static class VehicleModelExtensions
    {
        /// <summary>
        /// Filter to only return vehicles that are not watercraft.
        /// </summary>
        public static List<VehicleModel> FilterWatercraftVehicles(this List<VehicleModel> source)
        {
            var listToReturn = new List<VehicleModel>();
            foreach (var value in source)
            {
                if (value.IsRemoved == true)
                    continue;
                // Vehicles whose FullName is null, or starts with "-1" after trimming, are
                // dropped; the null case falls back to true and so is dropped too.
                if (!(value.FullName?.Trim()?.StartsWith("-1") ?? true))
                {
                    if (value.Coverages?.Any() == true)
                    {
                        // For this brand the DIMDED coverage is only kept when its limit is greater than 0.
                        if (App.IsBrandJALTARIX360)
                        {
                            // The name is matched case-insensitively through ToUpper.
                            // SingleOrDefault throws if more than one coverage matches.
                            var dimded = value.Coverages.SingleOrDefault(s => s.Name.ToUpper()=="DIMDED");

                            if (dimded != null)
                            {
                                // A trailing ".000" or ".00" is stripped before parsing, so
                                // "250.00" gives 250 and is kept. "0.00" gives 0, and a limit that
                                // is not an integer fails the parse; both are removed. The removal
                                // changes the Coverages list of the vehicle held in source.
                                if (!int.TryParse(dimded.Limit.Replace(".000", "").Replace(".00", ""), out int limit) || limit <= 0)
                                {
                                    value.Coverages.Remove(dimded);
                                }
                            }
                        }
                        // A null Type yields -1 here, so a vehicle with coverages but no type is
                        // kept as non-watercraft.
                        if (((value.Type?.ToLower())?.IndexOf("watercraft", System.StringComparison.Ordinal) ?? -1) < 0)
                            listToReturn.Add(value);
                    }
                    else
                        listToReturn.Add(value);
                }
            }

            return listToReturn;
        }
        /// <summary>
        /// Filter to only return watercraft vehicles.
        /// </summary>
        public static List<VehicleModel> FilterOtherVehicles(this List<VehicleModel> source)
        {
            var listToReturn = new List<VehicleModel>();
            foreach (var value in source)
            {
                if (value.IsRemoved == true)
                    continue;
                // Unlike the first filter, FullName is not checked here, and a vehicle without
                // coverages is excluded rather than kept.
                if (value.Coverages?.Any() == true)
                {
                    if (((value.Type?.ToLower())?.IndexOf("watercraft", System.StringComparison.Ordinal) ?? -1) >= 0)
                        listToReturn.Add(value);
                }
            }

            return listToReturn;
        }

        /// <summary>
        /// Check if the vehicle lists has watercraft type.
        /// </summary>
        public static bool HasWatercraftType(this List<VehicleModel> source)
        {
            var listToReturn = new List<VehicleModel>();
            foreach (var value in source)
            {
                if (value.IsRemoved == true)
                    continue;
                if (value.Coverages?.Any() == true)
                {

                    if (((value.Type?.ToLower())?.IndexOf("watercraft", System.StringComparison.Ordinal) ?? -1) >= 0)
                        listToReturn.Add(value);
                }
            }

            // The list is built only to be counted. The result is true when at least one
            // watercraft with coverages remains after removed vehicles are skipped.
            return listToReturn?.Count > 0 ? true : false;
        }
    }
}
