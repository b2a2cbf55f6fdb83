/*
 * Rate type choices, written as RateScenarioRateType.RateTypes and numbered 0 to 3 from
 * SixTwelveOptions to Discounts.
 */
namespace SyleVel.Standard.Models.Api.Rating.Enums
{
    public class RateScenarioRateType
    {
        public enum RateTypes
        {
            SixTwelveOptions = 0,
            SixTwelveOptionsPRT,
            PackageOptions,
            Discounts
        }
    }
}
