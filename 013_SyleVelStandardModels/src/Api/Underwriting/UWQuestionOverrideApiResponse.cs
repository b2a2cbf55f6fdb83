/*
 * Response with lists of question names to include and exclude, plus the question overrides.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionOverrideApiResponse
    {
        public IList<string> Include { get; set; }
        public IList<string> Exclude { get; set; }
        public IList<UWQuestionOverride> UWQuestions { get; set; }
    }
}
