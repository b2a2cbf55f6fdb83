/*
 * Rule evaluation result: the CoreContainer and an error message.
 */
namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleEvaluationApiResponse
    {
        public CoreContainer Container { get; set; }

        public string ErrorMessage { get; set; }
    }
}
