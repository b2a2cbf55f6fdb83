/*
 * Out-of-state risk row for a State: a zip range, minimum limits, territory, an unacceptable flag
 * and two dates.
 */
namespace SyleVel.Standard.Models.Api.OutOfStateRisk
{
    public class OutOfStateRiskApiResponse
    {
        public string State { get; set; }

        /// <summary>
        /// The zip bounds are ints, so leading zeros drop: 01001 is held as 1001. The dates below
        /// are plain strings.
        /// </summary>
        public int MinZipRange { get; set; }

        public int MaxZipRange { get; set; }

        public string MinimumLimits { get; set; }

        public string Territory { get; set; }

        public bool IsUnacceptable { get; set; }

        public string DateEffective { get; set; }

        public string ExpirationDate { get; set; }
    }
}
