/*
 * Wraps the list of UWQuestionValue answer choices.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionValuesApiResponse
    {
        public IList<UWQuestionValue> UnderwritingQuestionValues { get; set; }
    }
}
