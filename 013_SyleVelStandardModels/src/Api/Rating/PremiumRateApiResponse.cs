/*
 * One step in rating a coverage: its number, name and method, the operation and factor applied, a
 * member number and a CurrentPremium.
 */
namespace SyleVel.Standard.Models.Api.Rating
{
    public class PremiumRateApiResponse
    {
        public string Coverage { get; set; }

        public decimal CurrentPremium { get; set; }

        public decimal Factor { get; set; }

        public int MemberNumber { get; set; }

        public string Operation { get; set; }

        public string StepMethod { get; set; }

        public string StepName { get; set; }

        public int StepNumber { get; set; }
    }
}
