/*
 * Declares the view-model contract behind a household profile form: up to three phone numbers, an
 * email request, a mailing-address request and a marketing-consent flag. It raises property-change
 * notifications and is disposable. It exposes InitializeAsync, Validate with the read-only
 * HasErrors, and SubmitAsync, whose boolean result sits beside a settable SubmitResponse.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household.Profile
{
    public interface IHOProfileViewModel : IBaseViewModel, INotifyPropertyChanged, IDisposable
    {
        bool HasErrors { get; }
        PhoneNumberModel Phone1 { get; set; }
        PhoneNumberModel Phone2 { get; set; }
        PhoneNumberModel Phone3 { get; set; }
        UpdateHOEmailAddressRequestModel EmailAddressRequestModel { get; set; }
        UpdateMailingAddressRequestModel MailingAddressRequestModel { get; set; }
        bool MarketingConsent { get; set; }
        Task InitializeAsync();
        Task<bool> SubmitAsync();
        GenericResponse SubmitResponse { get; set; }
        bool Validate();
    }
}
