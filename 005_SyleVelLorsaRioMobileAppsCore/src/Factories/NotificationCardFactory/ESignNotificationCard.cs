/*
 * Builds the e-signature notification card shown to the user. CreateAsync first runs the private
 * constructor, which resolves the essentials wrapper from App.Services, and then runs
 * InitializeAsync, which fills in the card's text and button. InitializeAsync reads the current
 * policy and the cached e-sign status from session state, and works out how many days are left to
 * sign. It then picks the title, wording and button action by card type. The constructor must run
 * first because every button action uses the essentials wrapper it sets.
 */
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Features.ESignature.Status;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Maui;
using Microsoft.Extensions.DependencyInjection;

namespace SyleVel.LorsaRio.MobileApps.Core.Factories.NotificationCardFactory;

/// <summary>
/// This class manages the ESign Model
/// </summary>
public class ESignNotificationCard : NotificationCardModel
{
     /// <summary>
     /// Resolved once per card and captured by the ESign and default button actions to open the
     /// signing URL.
     /// </summary>
     private readonly IEssentialsWrapper _essentials;

     private ESignNotificationCard(NotificationType cardType)
    {
        _essentials = App.Services.GetService<IEssentialsWrapper>();
    }



    /// <summary>
    /// Creates and initializes CTA notification card
    /// </summary>
    /// <param name="cardType">Current notification type</param>
    /// <returns>Asynchronously creates and initializes some CTA notification  card model</returns>
    public static Task<ESignNotificationCard> CreateAsync(NotificationType cardType)
    {
        var eSignNotificationCard = new ESignNotificationCard(cardType);
        // Returns the initialization task itself, so awaiting CreateAsync yields this same
        // instance, fully populated.
        return eSignNotificationCard.InitializeAsync(cardType);
	}

    /// <summary>
    /// Async function wait for some actions in a sequence 
    /// </summary>
    /// <param name="cardType">Current notification type</param>
    /// <returns>Async function wait for some actions in a sequence to create new notification card model</returns>
    private async Task<ESignNotificationCard> InitializeAsync(NotificationType cardType)
    {
        var policy = await PolicyHelpers.GetCurrentOrDefaultPolicy();
        // The e-sign status is read from session state under "EsignStatusData"; its Value.Url is
        // the address the sign button opens.
        var eSignatureStatus  = await _stateManagerContainer.Session.GetAsync<Models.BusinessEntity.ValueResponse<ESignatureStatusModel>>("EsignStatusData");
        // Today at midnight, so the day difference below is counted in whole days.
        var today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
        // Signing window is 14 days from the effective date. With an effective date of the 1st and
        // today the 10th, the 15th minus the 10th gives 5. With no policy or no effective date,
        // the result is 0.
        double differenceInDays = policy?.EffectiveDate != null ? Math.Round(((DateTime)policy?.EffectiveDate).AddDays((14)).Subtract(today).TotalDays) : 0;
        // These brands use a 5-day window. With the same dates, the 6th minus the 10th gives -4,
        // which the next check clamps to 0.
        if (App.IsBrandEncompass || App.IsBrandJALTARIX360)
        {
            differenceInDays = policy?.EffectiveDate != null ? Math.Round(((DateTime)policy?.EffectiveDate).AddDays((5)).Subtract(today).TotalDays) : 0;
        }
        if (differenceInDays < 0)
        {
            differenceInDays = 0;
        }

        switch (cardType)
        {
            case NotificationType.ESign:
                Title = "Documents are due today!";
                SubHeader = "Click below to Electronically Sign Important Policy Documents.";
                CardType = NotificationType.ESign;
                UseFA = false;
                ButtonTitle = AppResources.ESignDocumentsButtonText;
                ButtonType = ButtonType.Regular;
                // If the status was not found in session, the URL passed here is null.
                ButtonAction = async () => await _essentials.OpenEsign(eSignatureStatus?.Value?.Url);
                break;
            case NotificationType.ESignPastDue:
                Title = "Your E-Signature is past due";
                Description = App.IsBrandEncompass ? $"Click to call an {App.Settings.BrandName} agent regarding your policy." : $"Click to call a {App.Settings.BrandName} agent regarding your policy.";
                // An empty subheader at 0 days; "1 day" is singular and any other count is plural.
                SubHeader = differenceInDays == 0 ? string.Empty : $"{differenceInDays} {(differenceInDays != 1 ? "days" : "day")} left to sign your documents";
                CardType = NotificationType.ESign;
                ButtonTitle = App.Settings.CustomerServicePhone;
                ButtonType = ButtonType.Regular;
                ButtonAction = () => _essentialsService.PlacePhoneCall(App.Settings.CompanyPhone);
                break;
            // ESignNoDaysLeft, ESignTimeout and every other type, including ESignCancel from the
            // factory, land here. This subheader is always shown, even as "0 days left".
            case NotificationType.ESignNoDaysLeft:
            case NotificationType.ESignTimeout:
            default:
                Title = AppResources.SignatureRequiredText;
                Description = $"To ensure your insurance rates and coverages aren't adversely impacted, you must sign the required forms.";
                SubHeader = $"{differenceInDays} {(differenceInDays != 1 ? "days" : "day")} left to sign your documents";
                UseFA = true;
                CardType = NotificationType.ESign;
                ButtonTitle = AppResources.ESignDocumentsButtonText;
                ButtonType = ButtonType.Regular;
                ButtonAction = async () => await _essentials.OpenEsign(eSignatureStatus?.Value?.Url);
                break;
        }

        // Returning this lets CreateAsync hand back the instance it constructed.
        return this;
    }
}
