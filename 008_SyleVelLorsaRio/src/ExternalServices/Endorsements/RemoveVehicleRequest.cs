/*
 * Request for removing a vehicle from a quote. Problems show up at two stages: the constructor
 * throws on a null key or a negative quote number, and OnValidating reports the remaining problems
 * as results.
 */
using SyleVel.LorsaRio.ExternalServices;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System;
using System.Linq;
using SyleVel.LorsaRio;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RemoveVehicleRequest : RestRequestObject
	{
		public BundleKey BundleKey
		{
			get;
			private set;
		}

		public int QuoteNumber
		{
			get;
			private set;
		}

		public string VehicleKey
		{
			get;
			set;
		}

		protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
		{
			// Only null is checked here, so an empty but non-null BundleKey passes this step.
			if (this.BundleKey is null)
			{
				results.Add(new ValidationResult("The BundleKey value is missing."));
			}
			// Quote number 0 gets through the constructor but is reported here.
			if (this.QuoteNumber < 1)
			{
				results.Add(new ValidationResult("The QuoteNumber is invalid or was not provided."));
			}
			// VehicleKey must be non-blank, and Char.IsNumber must accept every character in it.
			// "12" passes, while "1a", "" and " " fail.
			if (string.IsNullOrWhiteSpace(this.VehicleKey) || !this.VehicleKey.All(character => Char.IsNumber(character)))
			{
				results.Add(new ValidationResult("The VehicleNumber is invalid or was not provided."));
			}
			return;
		}

		public RemoveVehicleRequest(BundleKey bundleKey, int quoteNumber)
		{
			if (bundleKey is null)
			{
				throw new ArgumentNullException(nameof(bundleKey));
			}
			if (quoteNumber < 0)
			{
				throw new ArgumentOutOfRangeException(nameof(quoteNumber));
			}

			this.BundleKey = bundleKey;
			this.QuoteNumber = quoteNumber;
			return;
		}
	}
}
