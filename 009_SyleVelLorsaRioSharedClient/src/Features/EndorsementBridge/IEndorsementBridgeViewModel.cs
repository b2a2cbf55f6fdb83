/*
 * Holds an endorsement bridge request model and the resulting URL string. An initializer takes the
 * endorsement type, and an async URL fetch by policy id reports success as a bool.
 */
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;

public interface IEndorsementBridgeViewModel : IBaseViewModel
{
    EndorsementBridgeUrlRequestModel RequestModel { get; set; }
    string BridgeUrl { get; set; }

    void Initialize (EndorsementType endorsementType);
    Task<bool> GetUrlAsync (int policyId);   
}
