using SyleVel.LorsaRio.Models.BusinessEntity.Click2Chat;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts;

/// <summary>
/// Chat availability for a policy and the end of a chat session.
/// </summary>
public interface IClick2ChatApi
{
    [Post("/Click2Chat/GetAvailability")]
    Task<ApiResponse<ChatAvailabilityResponse>> GetAvailabilityAsync(ChatAvailabilityRequest request);

    [Post("/Click2Chat/EndChatSession")]
    Task<ApiResponse<bool>> EndChatSessionAsync(string chatToken);
}
