/*
 * Carries the user's input for requesting an endorsement-bridge URL and declares its validation
 * rules as data annotations on a ValidatableObject base.
 */
using System.ComponentModel.DataAnnotations;

using AutoMapper;

using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.EndorsementBridge;
public class EndorsementBridgeUrlRequestModel : ValidatableObject
{
	public string SourceAppName { get; set; }

	public string CallbackUrl { get; set; }

	public string DestinationUrl { get; set; }

	[Required]
    public EndorsementType Type { get; set; }

	/// <summary>
	/// EffectiveDate is nullable so that Required can detect a missing date. The service reads
	/// EffectiveDate.Value, so any request that reaches it must already hold a date.
	/// </summary>
	[Required(ErrorMessageResourceName = nameof(Strings.Validation_EndorsementBridgeUrlRequestModel_EffectiveDateRequired), ErrorMessageResourceType = typeof(Strings))]
	public DateTime? EffectiveDate { get; set; }

	/// <summary>
	/// There is one RequiredIf rule per endorsement type (add or remove a driver or vehicle), each
	/// tied to Type and each with its own message resource. The service reads IsQuoteOnly.Value for
	/// every type, so a value must be present whenever a URL is requested.
	/// </summary>
	[RequiredIf(nameof(Type), EndorsementType.AddDriver, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsAddDriverQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
	[RequiredIf(nameof(Type), EndorsementType.RemoveDriver, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsRemoveDriverQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
	[RequiredIf(nameof(Type), EndorsementType.AddVehicle, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsAddVehicleQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
	[RequiredIf(nameof(Type), EndorsementType.RemoveVehicle, ErrorMessageResourceName = nameof(Strings.Validation_EndorsementRequestModel_IsRemoveVehicleQuoteOnlyRequired), ErrorMessageResourceType = typeof(Strings))]
	public bool? IsQuoteOnly { get; set; }
}
