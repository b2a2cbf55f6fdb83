/*
 * Declares an e-signature status lookup by policy id, which takes a redirect and an optional
 * source that defaults to an empty string. It also declares an update of an event string for the
 * policy that takes the authenticated user and returns a bool inside a ValueResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;

public interface IESignatureStatusService
{
    Task<ValueResponse<ESignatureStatusModel>> GetStatusAsync (int policyId, string redirect, string source = "");
    Task<ValueResponse<bool>> UpdateEventWithRecipientDetails (int policyId, string esignEvent, AuthenticatedUserModel user);
}
