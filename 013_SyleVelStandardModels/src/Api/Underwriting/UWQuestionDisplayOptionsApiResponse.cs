/*
 * Response wrapping the list of question display options, which is null unless set.
 */
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Underwriting
{
    public class UWQuestionDisplayOptionsApiResponse
    {
        public IList<UWQuestionDisplayOption> UnderwritingDisplayOptions { get; set; }
    }
}
