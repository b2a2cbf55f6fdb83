/*
 * Pairs a self-service bridge request model with a URL string, and declares a parameterless async
 * fetch that reports success as a bool.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Bridge;

public interface IBridgeViewModel : IBaseViewModel
{
    SelfServiceBridgeUrlRequestModel RequestModel { get; set; }
    string BridgeUrl { get; set; }

    Task<bool> GetSelfServiceBridgeUrlAsync();
}
