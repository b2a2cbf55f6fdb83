/*
 * Describes one occupation with text labels, its business classification, NAIC and SIC codes, a
 * numeric OccupationCode, and flags for motor-carrier status and internal display.
 */
namespace SyleVel.Standard.Models.Api.Occupation
{
    public class OccupationInformation
    {
        public string SuperBusiness { get; set; }

        public string Occupation { get; set; }

        public string BusinessCategory { get; set; }

        public string BusinessType { get; set; }

        public int OccupationCode { get; set; }

        /// <summary>
        /// Ineligible is held as a string, not a bool like the flags below.
        /// </summary>
        public string Ineligible { get; set; }

        public bool IsMotorCarrier { get; set; }

        public bool IsDisplayInternal { get; set; }

        public string OperationType { get; set; }

        public string NAIC { get; set; }

        public string SIC { get; set; }
    }
}
