/*
 * Exposes claim history and claims portal details as settable properties. Its initializer takes
 * the same redirect and theme arguments that the claims portal service takes. The interface does
 * not extend IBaseViewModel, so it has no busy flag or message list.
 */
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Claims.Shared;

public interface IClaimsViewModel
{
    List<ClaimModel> ClaimsHistory { get; set; }
    ClaimsPortalModel ClaimsPortalDetails { get; set; }
    Task InitializeAsync (string redirect, ThemeOptions theme);
}
