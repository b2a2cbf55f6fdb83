using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Click2Chat;

/// <summary>
/// When no brand is supplied, availability is checked for "jaltarix".
/// </summary>
public interface IClick2ChatService
{
    Task<ValueResponse<Click2ChatModel>> GetAvailabilityAsync (IPolicy policy, string brand = "jaltarix");
    /// <summary>
    /// Ends the chat session identified by its token.
    /// </summary>
    Task<GenericResponse> EndChatSessionAsync (string chatToken);
}
