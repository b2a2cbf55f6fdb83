/*
 * List evaluation result: the CoreContainer, an error string and a success flag.
 */
namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleEvaluationApiListResponse
    {
        public CoreContainer Container { get; set; }

        public string ErrorString { get; set; }

        public bool IsSuccessful { get; set; }
    }
}
