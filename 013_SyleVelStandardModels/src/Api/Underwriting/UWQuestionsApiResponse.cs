/*
 * Response holding the underwriting questions as a list of UnderwritingAnswer records.
 */
using SyleVel.Standard.Models.Underwriting;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionsApiResponse
    {
        public IList<UnderwritingAnswer> UnderwritingQuestions { get; set; }
    }
}
