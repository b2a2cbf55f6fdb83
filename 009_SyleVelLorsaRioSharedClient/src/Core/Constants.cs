/*
 * Named groups of string codes for household, vehicle, recreational vehicle and alternative
 * vehicle products, plus a group named for individual CV business entities, kept as public static
 * arrays for other code to check values against.
 */
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core
{
    public static class Constants
    {
        public static string[] HouseholdProducts = new string[] { "HO", "PPPA", "PKG", "DF" };
        public static string[] VehicleProducts = new string[] { "CV", "PPA", "PU", "NAMN", "NamedNonOwner" };
        public static string[] RecreationalVehicleProducts = new string[] { "AIRS", "BUSC", "CABE", "CAMP", "MOTO", "SEMI", "TRAI", "VANC", "AMOT", "CMOT", "PCTT", "FWTT", "TTCO", "RECR", "BMOT", "CMTP", "CTHR", "DMOT", "FTHR", "HTLQ", "TOTR", "PREV", "NEWL" };
        public static string[] AlternativeVehicleProducts = new string[] { "MC", "ATV", "DB", "MS", "GC", "SEG", "ALT", "SNOW", "LSV" };
        public static string[] IndividualCVBusinessEntities = new string[] { "Individual", "PartnershipSame" };
    }
}
