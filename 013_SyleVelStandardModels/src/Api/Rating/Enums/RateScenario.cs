/*
 * Scenario names used by rating requests and results, nested in a class so callers write
 * RateScenario.Scenarios.
 */
namespace SyleVel.Standard.Models.Api.Rating.Enums
{
    public class RateScenario
    {
        /// <summary>
        /// Only Base has an explicit value, and each later member adds one: SixMth is 1, TwelveMth
        /// is 7 and RoadAD2FamilyInstall is 27. Inserting or moving a member renumbers every member
        /// after it.
        /// </summary>
        public enum Scenarios
        {
            Base = 0,
            SixMth,
            SixMthAutoPayInstall,
            SixMthAutoPayPIF,
            SixMthEFT,
            SixMthEFTPIF,
            SixMthPIF,
            TwelveMth,
            TwelveMthAutoPayInstall,
            TwelveMthAutoPayPIF,
            TwelveMthEFT,
            TwelveMthEFTPIF,
            TwelveMthPIF,
            All,
            NoAncillaryPIF,
            NoAncillaryInstall,
            RoadPIF,
            RoadInstall,
            RoadAprotIndividualPIF,
            RoadAprotFamilyPIF,
            RoadAprotIndividualInstall,
            RoadAprotFamilyInstall,
            TprotIndividualPIF,
            TprotFamilyPIF,
            TprotIndividualInstall,
            TprotFamilyInstall,
            RoadAD2FamilyPIF,
            RoadAD2FamilyInstall
        }
    }
}
