/*
 * Declares a fetch of claims portal details for a policy number that also passes a redirect string
 * and a theme choice; the result comes back in a ValueResponse.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.Portal;

public interface IClaimsPortalService
{
    Task<ValueResponse<ClaimsPortalModel>> GetDetailsAsync (string policyNumber, string redirect, ThemeOptions theme);
}
