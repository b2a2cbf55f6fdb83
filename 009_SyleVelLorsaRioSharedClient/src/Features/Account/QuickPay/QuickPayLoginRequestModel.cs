/*
 * Holds the quick-pay login form: policy number, policy type, last name and business name. Each
 * field is revalidated through the ValidatableObject base whenever its setter reports a change.
 * PolicyType is set from outside, by the view model's lookup once ten characters are typed. It
 * picks which name field the RequiredIf rules demand and is kept out of JSON. ToBusinessEntity
 * then copies the three text fields, trimmed, into the request sent to the login service.
 */
#region Using Directives
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Models;
using SyleVel.LorsaRio.Shared.Client.Resources;
#endregion

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.QuickPay;

public class QuickPayLoginRequestModel : ValidatableObject, IToBusinessEntity<LoginQuickPayRequest>
{
    private string _policyNumber;
    /// <summary>
    /// Starts as PPA, so LastName is required until a lookup sets another type.
    /// </summary>
    private PolicyTypeEnum _policyType = PolicyTypeEnum.PPA;
    private string _lastName;
    private string _businessName;

    /// <summary>
    /// MinLength counts the untrimmed text, so "123456789 " (nine digits and a space) passes here
    /// but reaches the entity as nine characters after ToBusinessEntity trims it; no maximum length
    /// is set.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_QuickPayLoginRequestModel_PolicyNumberRequired), ErrorMessageResourceType = typeof(Strings))]
    [MinLength(10, ErrorMessageResourceName = nameof(Strings.Validation_QuickPayLoginRequestModel_PolicyNumberLength), ErrorMessageResourceType = typeof(Strings))]
    public string PolicyNumber
    {
        get => _policyNumber;
        set
        {
            // Validation runs only when SetProperty reports that the value changed, so assigning
            // the same policy number again triggers no fresh validation.
            if (SetProperty(ref _policyNumber, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// Not serialized; it only steers which RequiredIf rules apply and is not copied by
    /// ToBusinessEntity.
    /// </summary>
    [JsonIgnore]
    public PolicyTypeEnum PolicyType
    {
        get => _policyType;
        set
        {
            if (SetProperty(ref _policyType, value))
                ValidateProperty(value);
        }
    }

    /// <summary>
    /// Last name is required for PPA and HO policies; CV policies need
    /// BusinessName instead.
    /// </summary>
    [RequiredIf(nameof(PolicyType), PolicyTypeEnum.PPA, ErrorMessageResourceName = nameof(Strings.Validation_QuickPayLoginRequestModel_LastNameRequired), ErrorMessageResourceType = typeof(Strings))]
    [RequiredIf(nameof(PolicyType), PolicyTypeEnum.HO, ErrorMessageResourceName = nameof(Strings.Validation_QuickPayLoginRequestModel_LastNameRequired), ErrorMessageResourceType = typeof(Strings))]
    public string LastName
    {
        get => _lastName;
        set
        {
            if (SetProperty(ref _lastName, value))
                ValidateProperty(value);
        }
    }

    [RequiredIf(nameof(PolicyType), PolicyTypeEnum.CV, ErrorMessageResourceName = nameof(Strings.Validation_QuickPayLoginRequestModel_BusinessNameRequired), ErrorMessageResourceType = typeof(Strings))]
    public string BusinessName
    {
        get => _businessName;
        set
        {
            if (SetProperty(ref _businessName, value))
                ValidateProperty(value);
        }
    }

    public LoginQuickPayRequest ToBusinessEntity()
    {
        // The null-conditional trims keep unset fields null instead of throwing, and PolicyType is
        // not carried over, so the request holds only the three text values.
        return new LoginQuickPayRequest
        {
            PolicyNumber = PolicyNumber?.Trim(),
            LastName = LastName?.Trim(),
            BusinessName = BusinessName?.Trim()
        };
    }
}
