using SyleVel.LorsaRio.Models.BusinessEntity.Esignature;
using SyleVel.LorsaRio.Models.BusinessEntity.Esignature.Request;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// E-signature status of a policy and the events that update it.
/// </summary>
public interface IESignatureApi
{
    [Post("/ESignature/GetESignatureStatus")]
    Task<ApiResponse<GetEsignatureURLWithStatusResponse>> GetESignatureStatusAsync(ProduceEsignatureUrlRequest request);

    [Post("/ESignature/UpdateEventWithRecipientDetailsAndNotes")]
    Task<ApiResponse<GetEsignatureURLWithStatusResponse>> UpdateEventWithRecipientDetailsAndNotesAsync(UpdateEventWithRecipientDetailsRequest request);
}
