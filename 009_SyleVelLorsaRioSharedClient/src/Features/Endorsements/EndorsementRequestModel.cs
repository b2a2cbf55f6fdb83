using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements;

/// <summary>
/// Used for endorsements.
/// </summary>
public class EndorsementRequestModel : ValidatableObject
{
    /// <summary>
    /// Gets or sets the add vehicle request model.
    /// </summary>
    public AddVehicleRequestModel AddVehicleRequestModel { get; set; } = new AddVehicleRequestModel();

    /// <summary>
    /// Gets or sets the remove vehicle request model.
    /// </summary>
    public RemoveVehicleRequestModel RemoveVehicleRequestModel { get; set; } = new RemoveVehicleRequestModel();

    /// <summary>
    /// Gets or sets the your rate request model.
    /// </summary>
    public YourRateRequestModel YourRateRequestModel { get; set; } = new YourRateRequestModel();

    /// <summary>
    /// Gets or sets the add driver request model.
    /// </summary>
    public AddDriverRequestModel AddDriverRequestModel { get; set; } = new AddDriverRequestModel();

    /// <summary>
    /// Gets or sets the quote endorsement underwriting request model.
    /// </summary>
    public EndorsementUnderwritingRequestModel EndorsementUnderwritingRequestModel { get; set; } = new EndorsementUnderwritingRequestModel();

    /// <summary>
    /// Gets or sets the remove driver request model.
    /// </summary>
    public RemoveDriverRequestModel RemoveDriverRequestModel { get; set; } = new RemoveDriverRequestModel();

    /// <summary>
    /// The quote number identifies the quote that all endorsement calls are made against. The view
    /// model reads it through .Value, so it must be set before submit.
    /// </summary>
    private int? _quoteNumber;

    /// <summary>
    /// Gets or sets the quote number.
    /// </summary>
    [Required]
    public int? QuoteNumber
    {
        get => _quoteNumber;
        set
        {
            // SetProperty returns true only when the value actually changes. Setting the same
            // value again skips validation and keeps any earlier error.
            if (SetProperty(ref _quoteNumber, value))
            {
                ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// The bundle key has no Required rule, so a null key passes validation. It is sent with every
    /// endorsement request.
    /// </summary>
    private string _bundleKey;

    /// <summary>
    /// Gets or sets the bundle key.
    /// </summary>
    public string BundleKey
    {
        get => _bundleKey;
        set
        {
            if (SetProperty(ref _bundleKey, value))
            {
                ValidateProperty(value);
            }
        }
    }

    /// <summary>
    /// This type drives the RequiredIf rules on IsQuoteOnly. Changing it revalidates only Type, not
    /// IsQuoteOnly.
    /// </summary>
    private EndorsementType? _type;

    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_TypeRequired), ErrorMessageResourceType = typeof(Strings))]
    public EndorsementType? Type
    {
        get => _type;
        set
        {
            if (SetProperty(ref _type, value))
            {
                ValidateProperty(value);
            }
        }
    }

    private DateTime? _effectiveDate;

    /// <summary>
    /// Gets or sets the effective date.
    /// </summary>
    [Required(ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_EffectiveDateRequired), ErrorMessageResourceType = typeof(Strings))]
    public DateTime? EffectiveDate
    {
        get => _effectiveDate;
        set
        {
            if (SetProperty(ref _effectiveDate, value))
            {
                ValidateProperty(value);
            }
        }
    }

    private bool? _isQuoteOnly;

    /// <summary>
    /// Gets or sets a value indicating whether this is a quote only request.
    /// </summary>
    [RequiredIf(nameof(EndorsementRequestModel.Type), EndorsementType.AddDriver, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsAddDriverQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
    [RequiredIf(nameof(EndorsementRequestModel.Type), EndorsementType.RemoveDriver, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsRemoveDriverQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
    [RequiredIf(nameof(EndorsementRequestModel.Type), EndorsementType.AddVehicle, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsAddVehicleQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
    [RequiredIf(nameof(EndorsementRequestModel.Type), EndorsementType.RemoveVehicle, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsRemoveVehicleQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
    public bool? IsQuoteOnly
    {
        get => _isQuoteOnly;
        set
        {
            if (SetProperty(ref _isQuoteOnly, value))
            {
                ValidateProperty(value);
            }
        }
    }
}
