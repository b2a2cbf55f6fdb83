/*
 * Carries an address validation result: a message, two status flags and the validated Address,
 * which may be null.
 */
using SyleVel.Standard.Models.Common;

namespace SyleVel.Standard.Models.Api.AddressValidation;

public class AddressValidationApiResponse
{
    public string? Message { get; set; }

    public bool IsActionRequired { get; set; }

    public bool IsValidatedAddress { get; set; }

    public Address? ValidatedAddress { get; set; }
}
