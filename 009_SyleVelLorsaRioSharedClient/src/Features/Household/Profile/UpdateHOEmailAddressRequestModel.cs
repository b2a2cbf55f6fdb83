/*
 * Holds the fields of a household email change: the new address and its confirmation, the current
 * address, the user and policy identity, and the phone numbers sent along with the update. Each
 * setter runs ValidateProperty only when SetProperty reports a changed value, so errors refresh as
 * fields are edited. PhoneNumbers is set without validation. ToBusinessEntity keeps only the
 * trimmed new email and the policy number.
 */
using PlatformModels = SyleVel.LorsaRio.Models;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household.Profile;

public class UpdateHOEmailAddressRequestModel : ValidatableObject, IToBusinessEntity<SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdateEmailRequest>
{
    private string _policyNumber;

    public string PolicyNumber
    {
        get => this._policyNumber;
        set
        {
            if (this.SetProperty(ref this._policyNumber, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _currentEmailAddress;

    public string CurrentEmailAddress
    {
        get => this._currentEmailAddress;
        set
        {
            if (this.SetProperty(ref this._currentEmailAddress, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _emailAddress;
    /// <summary>
    /// Checked for email format only. It has no Required attribute, and the format attribute
    /// accepts null, so leaving this field empty passes.
    /// </summary>
    [EmailAddress(ErrorMessageResourceName = nameof(Strings.Validation_UpdateEmailAddressRequestModel_EmailAddressValid), ErrorMessageResourceType = typeof(Resources.Strings))]
    public string EmailAddress
    {
        get => this._emailAddress;
        set
        {
            if (this.SetProperty(ref this._emailAddress, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _confirmEmailAddress;
    /// <summary>
    /// The CompareProperty attribute checks this value against EmailAddress each time this field
    /// changes.
    /// </summary>
    [CompareProperty(nameof(EmailAddress), ErrorMessageResourceName = nameof(Strings.Validation_UpdateEmailAddressRequestModel_ConfirmEmailAddressCompareProperty), ErrorMessageResourceType = typeof(Resources.Strings))]
    public string ConfirmEmailAddress
    {
        get => this._confirmEmailAddress;
        set
        {
            if (this.SetProperty(ref this._confirmEmailAddress, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _username;

    public string Username
    {
        get => this._username;
        set
        {
            if (this.SetProperty(ref this._username, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private int _employeeNumber;

    public int EmployeeNumber
    {
        get => this._employeeNumber;
        set
        {
            if (this.SetProperty(ref this._employeeNumber, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private int _policyId;

    public int PolicyId
    {
        get => this._policyId;
        set
        {
            if (this.SetProperty(ref this._policyId, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private List<PlatformModels.BusinessEntity.Policy.PhoneNumber> _phoneNumbers;

    public List<PlatformModels.BusinessEntity.Policy.PhoneNumber> PhoneNumbers
    {
        get => this._phoneNumbers;
        // Unlike the other properties, setting this does not trigger validation.
        set => SetProperty(ref this._phoneNumbers, value);
    }

    /// <summary>
    /// Calls Trim with no null check, so EmailAddress and PolicyNumber must both be set first. The
    /// phones, ids and user name are not copied into the entity.
    /// </summary>
    public PlatformModels.BusinessEntity.Policy.UpdateEmailRequest ToBusinessEntity()
    {
        return new SyleVel.LorsaRio.Models.BusinessEntity.Policy.UpdateEmailRequest()
        {
            EmailAddress = this.EmailAddress.Trim(),
            PolicyNumber = this.PolicyNumber.Trim()
        };
    }
}
