/*
 * Backs the contact-information screen of a household policy. It loads the default policy's three
 * policy-level phone numbers, current email, marketing consent and address into editable models,
 * validates them and submits them in one update. InitializeAsync must run first, because it reads
 * the signed-in user from session and fills Policy, which SubmitAsync relies on. SubmitAsync puts
 * the non-empty phones into the email request and sends email, address and consent through the
 * household service. On success it writes the new email back to the session user, refreshes the
 * policy and reloads the fields. Messages carries errors or a success note to the view.
 */
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.UpdateEmailAddress;
using SyleVel.LorsaRio.Shared.Client.Features.Profile;
using Microsoft.FeatureManagement;
using PlatformModels = SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using System.Collections.ObjectModel;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household.Profile;

/// <summary>
/// Contact information of a household policy
/// </summary>
public class HOProfileViewModel : BaseViewModel, IHOProfileViewModel
{
    #region Constructor

    protected readonly IProfileService _profileService;
    protected readonly IHouseholdService _householdService;
    protected readonly IUpdateEmailAddressService _updateEmailAddressService;
    protected readonly IServiceOrchestrator _serviceOrchestrator;
    protected readonly StateManagerContainer _state;
    protected readonly IFeatureManager _featureManager;

    /// <summary>
    /// Initializes a new instance of the <see cref="HOProfileViewModel"/> class.
    /// </summary>
    /// <remarks>
    /// This constructor sets up the HOProfileViewModel with the specified parameters and initializes related services and models.
    /// </remarks>
    /// <param name="profileService">The service responsible for handling profile-related operations.</param>
    /// <param name="householdService">The service responsible for handling household-related operations.</param>
    /// <param name="serviceOrchestrator">The service responsible for orchestrating various services.</param>
    /// <param name="updateEmailAddressService">The service responsible for updating email addresses.</param>
    /// <param name="state">The state management container for session and user state management.</param>
    public HOProfileViewModel(
        IProfileService profileService,
        IHouseholdService householdService,
        IServiceOrchestrator serviceOrchestrator,
        IUpdateEmailAddressService updateEmailAddressService,
        StateManagerContainer state,
        IFeatureManager featureManager)
    {

        _profileService = profileService;
        _householdService = householdService;
        _serviceOrchestrator = serviceOrchestrator;
        _updateEmailAddressService = updateEmailAddressService;
        _state = state;
        _featureManager = featureManager;
    }

    #endregion
    #region Properties

    #region GetPhoneNumbers
    /// <summary>
    /// These start as empty models, so HasErrors and Validate work before data loads.
    /// PopulateDataAsync replaces them only when the phone lookup succeeds.
    /// </summary>
    public PhoneNumberModel? Phone1 { get; set; } = new PhoneNumberModel();
    public PhoneNumberModel? Phone2 { get; set; } = new PhoneNumberModel();
    public PhoneNumberModel? Phone3 { get; set; } = new PhoneNumberModel();
    #endregion

    #region UpdateContactInformation

    /// <summary>
    /// Besides the email fields, this model also carries the user identity, policy id and phone
    /// list at submit time.
    /// </summary>
    public UpdateHOEmailAddressRequestModel EmailAddressRequestModel { get; set; } = new UpdateHOEmailAddressRequestModel();

    public UpdateMailingAddressRequestModel MailingAddressRequestModel { get; set; } = new UpdateMailingAddressRequestModel();

    /// <summary>
    /// Filled by PopulateDataAsync and read by SubmitAsync for the policy id and flags.
    /// </summary>
    protected IPolicy Policy { get; set; }

    protected AuthenticatedUserModel User { get; set; }

    /// <summary>
    /// True when any of the three phones, the email request or the mailing address model holds
    /// validation errors.
    /// </summary>
    public bool HasErrors => Phone1.HasErrors || Phone2.HasErrors || Phone3.HasErrors || EmailAddressRequestModel.HasErrors || MailingAddressRequestModel.HasErrors;

    public bool MarketingConsent { get; set; }
    /// <summary>
    /// Holds the last household-service response, whether or not it succeeded.
    /// </summary>
    public GenericResponse? SubmitResponse { get; set; }
    #endregion
    #endregion

    #region Methods

    public async Task InitializeAsync()
    {
        // The session key is the property name "User", and SubmitAsync writes the updated user
        // back under the same key.
        this.User = await _state.Session.GetAsync<AuthenticatedUserModel>(nameof(User));
        await this.PopulateDataAsync();
    }

    /// <summary>
    /// Loads the default policy, its phone numbers and the mailing address.
    /// </summary>
    protected async Task PopulateDataAsync()
    {
        // The policy is fetched again on every call, so a reload after a submit sees refreshed
        // data.
        this.Policy = await this._serviceOrchestrator.GetDefaultPolicyAsync();

        var response = await this._profileService.GetPhoneNumbersAsync(this.Policy.PolicyId);
        if (response.Successful)
        {
            // Initialize all phone numbers to empty ensuring edits are captured
            var phoneNumbers = response.Items;
            // Takes the first policy-level number with priority 1. A missing Priority counts as 0
            // and never matches. If no number matches, a blank priority-1 entry with country code
            // 1 is created, so a number the user types can still be submitted.
            this.Phone1 = phoneNumbers.Where(n => n.UnitTypeCode == "Policy" && n.Priority.GetValueOrDefault() == 1).FirstOrDefault() ?? new PhoneNumberModel()
            {
                Name = PhoneName.PhoneOne.ToString(),
                Priority = 1,
                UnitTypeCode = "Policy",
                CountryCode = "1"
            };
            // Same lookup and fallback for the priority-2 slot.
            this.Phone2 = phoneNumbers.Where(n => n.UnitTypeCode == "Policy" && n.Priority.GetValueOrDefault() == 2).FirstOrDefault() ?? new PhoneNumberModel()
            {
                Name = PhoneName.PhoneTwo.ToString(),
                Priority = 2,
                UnitTypeCode = "Policy",
                CountryCode = "1"
            };
            // Same lookup and fallback for the priority-3 slot.
            this.Phone3 = phoneNumbers.Where(n => n.UnitTypeCode == "Policy" && n.Priority.GetValueOrDefault() == 3).FirstOrDefault() ?? new PhoneNumberModel()
            {
                Name = PhoneName.PhoneThree.ToString(),
                Priority = 3,
                UnitTypeCode = "Policy",
                CountryCode = "1"
            };
        }
        else
        {
            // On failure the phone models keep their earlier values, and the service messages
            // replace the current list.
            this.Messages = new ObservableCollection<string>(response.Messages);
        }


        // Only the current address is shown here; EmailAddress and ConfirmEmailAddress are left as
        // they are.
        this.EmailAddressRequestModel.CurrentEmailAddress = this.Policy.ContactInformation.EmailAddress;
        // MarketingConsent is the inverse of the MarketingOptOut flag, and a null flag
        // reads as no consent.
        this.MarketingConsent = this.Policy.Flags.MarketingOptOut == false;
        
        // The mailing address wins over the home address. If neither exists, the request model
        // keeps whatever it already held. In both branches a null country becomes USA.
        if (this.Policy.ContactInformation.MailingAddress != null)
        {
            this.MailingAddressRequestModel.Address1 = this.Policy.ContactInformation.MailingAddress.Address;
            this.MailingAddressRequestModel.Address2 = this.Policy.ContactInformation.MailingAddress.SecondaryAddress;
            this.MailingAddressRequestModel.City = this.Policy.ContactInformation.MailingAddress.City;
            this.MailingAddressRequestModel.State = this.Policy.ContactInformation.MailingAddress.State;
            this.MailingAddressRequestModel.Zip = this.Policy.ContactInformation.MailingAddress.ZipCode;
            this.MailingAddressRequestModel.Country = this.Policy.ContactInformation.MailingAddress.Country ?? "USA";
            this.MailingAddressRequestModel.ExpirationDate = this.Policy.ContactInformation.MailingAddress.ExpirationDate;
            this.MailingAddressRequestModel.ZipExtension = this.Policy.ContactInformation.MailingAddress.ZipExtension;
        }
        else if (this.Policy.ContactInformation.HomeAddress != null)
        {
            this.MailingAddressRequestModel.Address1 = this.Policy.ContactInformation.HomeAddress.Address;
            this.MailingAddressRequestModel.Address2 = this.Policy.ContactInformation.HomeAddress.SecondaryAddress;
            this.MailingAddressRequestModel.City = this.Policy.ContactInformation.HomeAddress.City;
            this.MailingAddressRequestModel.State = this.Policy.ContactInformation.HomeAddress.State;
            this.MailingAddressRequestModel.Zip = this.Policy.ContactInformation.HomeAddress.ZipCode;
            this.MailingAddressRequestModel.Country = this.Policy.ContactInformation.HomeAddress.Country ?? "USA";
            this.MailingAddressRequestModel.ExpirationDate = this.Policy.ContactInformation.HomeAddress.ExpirationDate;
            this.MailingAddressRequestModel.ZipExtension = this.Policy.ContactInformation.HomeAddress.ZipExtension;
        }
    }

    public async Task<bool> SubmitAsync()
    {
        // Guards against overlapping submits: a second call while one is running returns false and
        // leaves Messages untouched.
        if(this.IsBusy) { return false;  }
        this.Messages.Clear();
        this.IsBusy = true;

        // The user is read again from session here rather than taken from the User property.
        var user = await this._state.Session.GetAsync<AuthenticatedUserModel>(nameof(User));

        this.EmailAddressRequestModel.PolicyNumber = user.PolicyNumber;
        this.EmailAddressRequestModel.Username = user.UserName;
        this.EmailAddressRequestModel.EmployeeNumber = user.EmployeeNumber;
        this.EmailAddressRequestModel.PolicyId = this.Policy.PolicyId;
        // A new list is built on each submit, so numbers from an earlier submit are not repeated.
        // Phones left blank are not sent.
        this.EmailAddressRequestModel.PhoneNumbers = new List<PlatformModels.BusinessEntity.Policy.PhoneNumber>();
        if (!string.IsNullOrEmpty(this.Phone1.Number))
        { 
            this.EmailAddressRequestModel.PhoneNumbers.Add(this.Phone1.ToBusinessEntity());
        }
        if (!string.IsNullOrEmpty(this.Phone2.Number))
        {
            this.EmailAddressRequestModel.PhoneNumbers.Add(this.Phone2.ToBusinessEntity());
        }
        if (!string.IsNullOrEmpty(this.Phone3.Number))
        {
            this.EmailAddressRequestModel.PhoneNumbers.Add(this.Phone3.ToBusinessEntity());
        }
        // EmailOptIn is passed through from the loaded policy and defaults to false when unset.
        // MarketingConsent is whatever the view has bound.
        var response = await this._householdService.UpdateContactInfo(this.EmailAddressRequestModel, this.MailingAddressRequestModel, this.MarketingConsent, this.Policy.Flags.EmailOptIn ?? false);
        this.SubmitResponse = response;
        if (response.Successful)
        {
            // Keeps the old session email when no new address was entered; otherwise it stores the
            // trimmed new one.
            user.EmailAddress = this.EmailAddressRequestModel.EmailAddress?.Trim() ?? user.EmailAddress;
            await this._state.Session.SetAsync(nameof(User), user);
            // The policy is refreshed before PopulateDataAsync so that the reload can pick up the
            // updated data.
            await this._serviceOrchestrator.RefreshPolicyDataById(this.Policy.PolicyId);
            await this.PopulateDataAsync();
        }
        this.IsBusy = false;
        // A success with no messages shows a fixed confirmation. Otherwise the service messages
        // replace the list, whether the call succeeded or failed.
        if (response.Successful && (response.Messages == null || response.Messages.Count == 0))
        {
            this.Messages.Add("Your contact information has been updated successfully.");
        }
        else
        {
            this.Messages = new ObservableCollection<string>(response.Messages);
        }
        return response.Successful;
    }

    /// <summary>
    /// Validates all five models, then returns HasErrors, so a true result means invalid.
    /// </summary>
    public bool Validate()
    {
        this.Phone1.Validate();
        this.Phone2.Validate();
        this.Phone3.Validate();

        EmailAddressRequestModel.Validate();
        MailingAddressRequestModel.Validate();
        return HasErrors;
    }

    public void Dispose()
    {
    }
    #endregion

}
