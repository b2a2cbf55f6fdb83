using System.Security.Claims;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Nis;

/// <summary>
/// The handle login after authentication with NIS service.
/// </summary>
public interface IHandleLoginViewModel : IBaseViewModel
{
    /// <summary>
    /// Takes the principal produced by NIS authentication and returns whether the local login
    /// completed.
    /// </summary>
    Task<bool> HandleLoginAsync (ClaimsPrincipal principal);
}
