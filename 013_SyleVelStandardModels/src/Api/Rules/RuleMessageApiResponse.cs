/*
 * Rule messages for new business and for endorsements inside or outside free look.
 */
namespace SyleVel.Standard.Models.Api.Rules
{
    public class RuleMessageApiResponse
    {
        public string NewBusinessMessage { get; set; }

        public string EndorsementInFreeLookMessage { get; set; }

        public string EndorsementOutOfFreeLookMessage { get; set; }
    }
}
