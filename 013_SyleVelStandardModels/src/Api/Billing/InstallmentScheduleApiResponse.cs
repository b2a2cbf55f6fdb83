/*
 * Returns a success flag, a message and a list of InstallmentInformation entries making up the
 * schedule.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Billing
{
    public class InstallmentScheduleApiResponse
    {
        public bool IsSuccessful { get; set; }
        public string Message { get; set; }
        public List<InstallmentInformation> InstallmentSchedule { get; set; }
    }
}
