using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.IDCard;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Coverages;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using static Microsoft.Maui.ApplicationModel.Permissions;

namespace SyleVel.LorsaRio.MobileApps.Core.Services;

public class IDCardService
{
    private readonly INavigationService _navigationService;

    /// <summary>
    /// Verify if policy is active and allows id cards
    /// </summary>
    /// <param name="policy"></param>
    public bool PolicyAllowsIDCard(IPolicy policy)
    {
        bool allowIDCard = false;

        // Status must contain "Active" (case-sensitive) and the policy must not be locked; a
        // missing Status or Flags yields false.
        if (policy != null && policy.Flags != null && (policy.Status?.Contains("Active") ?? false) && !policy.Flags.IsLocked)
        {
            // A null AreIdCardsAvailable counts as not available.
            allowIDCard = policy.Flags.AreIdCardsAvailable.GetValueOrDefault();
        }

        return allowIDCard;
    }

    /// <summary>
    /// Check if the button will be displayed on the inside pages
    /// </summary>
    /// <param name="term"></param>
    /// <returns></returns>
    public bool CanShowIDCardButton(PolicyModel term)
    {
        // Only the Encompass brand is gated by policy state; every other brand always shows the
        // button.
        bool canShowButton = !App.IsBrandEncompass || PolicyAllowsIDCard(term);

        if (canShowButton && App.IsBrandEncompass)
        {
            // Encompass also needs a usable vehicle and hides the button for NJ policies and CA
            // PSRM policies.
            canShowButton = HasVehicleWhichIsNotSuspended(term) && term?.State != "NJ" && !IsCA_PSRM(term);
        }

        return canShowButton;
    }

    /// <summary>
    /// Check if the policy has a vehicle which is not removed and not suspended
    /// </summary>
    /// <param name="term"></param>
    /// <returns></returns>
    private static bool HasVehicleWhichIsNotSuspended(PolicyModel term)
    {
        // A null IsRemoved counts as not removed, but IsSuspended must be explicitly false; null
        // suspension does not qualify.
        return term?.Vehicles?.Any(c => c.IsRemoved != true && c.IsSuspended == false) == true;
    }

    /// <summary>
    /// Handles if the IDCard icon on the inside pages is clickable and show the appropriate ID Cards pages
    /// </summary>
    /// <param name="term"></param>
    public async Task HandleIDCardClick(PolicyModel term)
    {
        // Encompass ignores the click when every vehicle is removed or suspended; other brands
        // skip this check.
        if (App.IsBrandEncompass && !HasVehicleWhichIsNotSuspended(term))
        {
            return;
        }

        int vehiclesCount = term?.Vehicles?.Where(v => v.IsRemoved != true)?.Count() ?? 0;
        if (vehiclesCount >= 1)
        {
            // The single-card screen opens for the first non-removed vehicle.
            if (vehiclesCount == 1 || IsSingleIDCardPDF)
            {
                await _navigationService.PushViewModel<IDCardViewModel>(term.Vehicles.First(v => v.IsRemoved != true), true, false, false);
            }
            else
            {
                await _navigationService.PushViewModel<IDCardsListViewModel>(true, false, false);
            }
        }
    }

    /// <summary>
    /// Check if the vehicle allow id cards and based on the brand and policy status
    /// </summary>
    /// <param name="policy"></param>
    /// <param name="vehicle"></param>
    /// <returns></returns>
    public bool VehicleCanShowID(PolicyModel policy, VehicleModel vehicle)
    {
        // These brands skip every vehicle, state and policy check below.
        if (App.IsBrandBelmeTo || App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
        {
            //All vehicles can show id cards
            return true;
        }

        //Verify if the vehicle is suspended
        if (vehicle == null)
        {
            return false;
        }

        // A null IsSuspended is treated as false.
        if (vehicle.IsSuspended == true)
        {
            return false;
        }

        // The trailer check runs before the policy null check, so trailers are decided by brand
        // and state alone.
        if (IsTrailer(vehicle))
        {
            //Trailers are allowed only for these states
            if (App.IsBrandEncompass)
            {
                var listOfTrailersAllowed = new List<string> { "AL", "CO", "GA", "NM", "WA" };
                // A null policy gives an empty state, which is not in the list, so the trailer is
                // refused.
                string state = policy == null ? string.Empty : policy.State;
                return listOfTrailersAllowed.Contains(state);
            }

            return false;
        }

        if (IsUmbrellaOnly(vehicle))
        {
            return false;
        }

        if (policy == null)
        {
            return false;
        }

        // Only an explicit false blocks; a missing CanViewIdCards allows the card. Flags itself is
        // assumed non-null here.
        if (policy.Flags.CanViewIdCards.HasValue)
        {
            if (!policy.Flags.CanViewIdCards.Value)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Check if the vehicle is a trailer
    /// </summary>
    /// <param name="vehicle"></param>
    /// <returns></returns>
    private bool IsTrailer(VehicleModel vehicle)
    {
        if (vehicle == null)
        {
            return false;
        }

        var word = "trailer";
        // Case-insensitive substring match on Make, Model or Type, so any value containing
        // "trailer" counts.
        if (vehicle.Make?.ToLower()?.IndexOf(word.ToLower()) >= 0)
        {
            return true;
        }

        if (vehicle.Model?.ToLower()?.IndexOf(word.ToLower()) >= 0)
        {
            return true;
        }

        if (vehicle.Type?.ToLower()?.IndexOf(word.ToLower()) >= 0)
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Check if the vehicle is Umbrella
    /// </summary>
    /// <param name="vehicle"></param>
    /// <returns></returns>
    private bool IsUmbrellaOnly(VehicleModel vehicle)
    {
        if (vehicle == null)
        {
            return false;
        }

        // Only a vehicle with exactly one coverage can be umbrella-only; Coverages must be
        // non-null before this count.
        if (vehicle.Coverages.Count == 1)
        {
            CoverageModel coverage = vehicle.Coverages?.FirstOrDefault();
            if (coverage?.FriendlyName?.ToLower()?.IndexOf("umbrella".ToLower()) >= 0)
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Verify if the policy is California PSRM insurance company
    /// </summary>
    /// <param name="policy"></param>
    /// <returns></returns>
    private bool IsCA_PSRM(IPolicy policy)
    {
        var result = false;
        if (App.IsBrandEncompass && policy != null)
        {
            // SubProduct is matched ignoring case; a null SubProduct on a CA policy throws.
            result = policy.State == "CA" && policy.SubProduct.Contains("PSRM", StringComparison.OrdinalIgnoreCase);
        }

        return result;
    }

    public IDCardService(INavigationService n) => _navigationService = n;

    /// <summary>
    /// Static, so the setting is shared by every IDCardService instance.
    /// </summary>
    public static bool IsSingleIDCardPDF { get; set; }
}
