/*
 * Request for underwriting questions, carrying the container, the page, the login type, the
 * employee number and a rating-call flag.
 */
using SyleVel.Standard.Models.Enums;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionsApiRequest
    {
        public CoreContainer Container { get; set; }
        public PageName Page { get; set; }
        public string LoginType { get; set; }
        public int EmployeeNum { get; set; }
        public bool IsCalledFromRating { get; set; }
    }
}
