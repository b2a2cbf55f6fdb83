/*
 * Request for question display options, keyed by state, firm, rating date, product version,
 * customer group and page name.
 */
using System;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionDisplayOptionsApiRequest
    {
        public string State { get; set; }
        public int FirmId { get; set; }
        public DateTime RatingDate { get; set; }
        public string ProductVersion { get; set; }
        public string CustomerGroup { get; set; }
        public string PageName { get; set; }
    }
}
