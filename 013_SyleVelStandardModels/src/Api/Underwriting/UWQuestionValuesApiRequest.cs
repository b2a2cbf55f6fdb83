/*
 * Request for a question's answer values, keyed by question name and type, state, firm, product,
 * version, customer group and rating date.
 */
using System;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionValuesApiRequest
    {
        public string QuestionName { get; set; }

        public string State { get; set; }

        public int FirmId { get; set; }

        public string Product { get; set; }

        public DateTime RatingDate { get; set; }

        public string ProductVersion { get; set; }

        public string CustomerGroup { get; set; }

        public string QuestionType { get; set; }
    }
}
