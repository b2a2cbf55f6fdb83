/*
 * Holds an editable mailing address and converts it into the household MailingAddress entity.
 * Address1, City, State, Zip and Country carry Required attributes with localized messages, while
 * Address2, InCareOf, ZipExtension and ExpirationDate have none. Each setter calls
 * ValidateProperty only when SetProperty reports a change, so assigning the same value again does
 * not revalidate.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;
using SyleVel.LorsaRio.Models.BusinessEntity.Household;

namespace SyleVel.LorsaRio.Shared.Client.Features.Household.Profile;

public class UpdateMailingAddressRequestModel : ValidatableObject, IToBusinessEntity<SyleVel.LorsaRio.Models.BusinessEntity.Household.MailingAddress>
{
    private string _city;
    /// <summary>
    /// The attribute still applies to City even though a blank line separates it from the property.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_UpdateMailingAddressRequestModel_CityRequired), ErrorMessageResourceType = typeof(Resources.Strings))]

    public string City
    {
        get => this._city;
        set
        {
            if (this.SetProperty(ref this._city, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _country;
    /// <summary>
    /// There is no default here; HOProfileViewModel fills in USA when the policy address has no
    /// country.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_UpdateMailingAddressRequestModel_CountryRequired), ErrorMessageResourceType = typeof(Resources.Strings))]

    public string Country
    {
        get => this._country;
        set
        {
            if (this.SetProperty(ref this._country, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// Copied straight to the entity, with no trimming or default.
    /// </summary>
    private DateTime? _expirationDate;

    public DateTime? ExpirationDate
    {
        get => this._expirationDate;
        set
        {
            if (this.SetProperty(ref this._expirationDate, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _inCareOf;

    public string InCareOf
    {
        get => this._inCareOf;
        set
        {
            if (this.SetProperty(ref this._inCareOf, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _state;
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_UpdateMailingAddressRequestModel_StateRequired), ErrorMessageResourceType = typeof(Resources.Strings))]

    public string State
    {
        get => this._state;
        set
        {
            if (this.SetProperty(ref this._state, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _address1;
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_UpdateMailingAddressRequestModel_AddressRequired), ErrorMessageResourceType = typeof(Resources.Strings))]

    public string Address1
    {
        get => this._address1;
        set
        {
            if (this.SetProperty(ref this._address1, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _address2;

    public string Address2
    {
        get => this._address2;
        set
        {
            if (this.SetProperty(ref this._address2, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    private string _Zip;
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_UpdateMailingAddressRequestModel_ZipRequired), ErrorMessageResourceType = typeof(Resources.Strings))]

    public string Zip
    {
        get => this._Zip;
        set
        {
            if (this.SetProperty(ref this._Zip, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// Optional. ToBusinessEntity turns a null extension into an empty string rather than null.
    /// </summary>
    private string _zipExtension;

    public string ZipExtension
    {
        get => this._zipExtension;
        set
        {
            if (this.SetProperty(ref this._zipExtension, value))
            {
                this.ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// Each string is trimmed through a null-conditional, so a null field stays null; only
    /// ZipExtension is changed to an empty string. For example, a Zip of " 12345 " becomes "12345",
    /// and a null ZipExtension becomes "". No Required check runs here.
    /// </summary>
    public MailingAddress ToBusinessEntity()
    {
        return new MailingAddress()
        {
            Address1 = this.Address1?.Trim(),
            Address2 = this.Address2?.Trim(),
            Zip = this.Zip?.Trim(),
            City = this.City?.Trim(),
            Country = this.Country?.Trim(),
            ExpirationDate = this.ExpirationDate,
            InCareOf = this.InCareOf?.Trim(),
            State = this.State?.Trim(),
            ZipExtension = this.ZipExtension?.Trim() ?? ""
        };
    }
}
