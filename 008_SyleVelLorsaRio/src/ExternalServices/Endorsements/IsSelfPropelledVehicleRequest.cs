/*
 * Asks whether a vehicle type counts as self-propelled for a given product. The constructor
 * requires non-empty product and vehicle codes. Validation then checks the product code against a
 * fixed list, ignoring case.
 */
namespace SyleVel.LorsaRio.ExternalServices.Endorsements;

using Newtonsoft.Json;
using System;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

public class IsSelfPropelledVehicleRequest: RestRequestObject
{
	/// <summary>
	/// Compared without regard to case, so "ppa" or "rv" pass validation.
	/// </summary>
	private static readonly string[] ValidProductCodes = new[] { "PPA", "Auto", "RV" };

	[JsonProperty( "Product" )]
	public string ProductCode { get; private set; }

	[JsonProperty( "VehicleType" )]
	public string VehicleCode { get; private set; }

	protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
	{
		// A code such as "Boat" adds an error that names the rejected value. Base validation still
		// runs afterwards and adds its own results.
		if( !ValidProductCodes.Any( validCode => validCode.Equals( ProductCode, StringComparison.OrdinalIgnoreCase ) ) )
		{
			results.Add( new ValidationResult( $"The provided {nameof( ProductCode )} value '{ProductCode}' is invalid." ) );
		}

		base.OnValidating( context, results );
	}

	public IsSelfPropelledVehicleRequest( string productCode, string vehicleCode ) : base()
	{
		// The product code is checked first, so when both codes are empty the exception names
		// productCode.
		if( string.IsNullOrEmpty( productCode ) )
		{
			throw new ArgumentNullException( nameof( productCode ) );
		}
		else if( string.IsNullOrEmpty( vehicleCode ) )
		{
			throw new ArgumentNullException( nameof( vehicleCode ) );
		}

		ProductCode = productCode;
		VehicleCode = vehicleCode;
	}
}
