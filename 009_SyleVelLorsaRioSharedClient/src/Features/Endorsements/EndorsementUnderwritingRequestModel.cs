/*
 * Carries an endorsement's underwriting questions twice, as a list and as a collection, both
 * filled with the same question objects.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

public class EndorsementUnderwritingRequestModel : ValidatableObject
{
    public List<EndorsementQuestion> UWQuestions { get; set; }
    public EndorsementQuestionCollection UnderwritingQuestions { get; set; }
}
