/*
 * Request that names a driver to remove from a quote in a bundle. It starts with invalid keys and
 * reports problems through validation, not through exceptions.
 */
using SyleVel.LorsaRio.ExternalServices;

using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RemoveDriverRequest : RestRequestObject
	{
		/// <summary>
		/// This sentinel is below 1, so a key that was never set always fails OnValidating.
		/// </summary>
		static private readonly int InvalidKeyNumber = -1;

		public BundleKey BundleKey
		{
			get;
			set;
		}

		public int DriverKey
		{
			get;
			set;
		}

		public int QuoteNumber
		{
			get;
			set;
		}

		/// <summary>
		/// Each check adds its own result, so a request with all three fields wrong reports three
		/// failures at once.
		/// </summary>
		protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
		{
			if (BundleKey.IsNullOrEmpty(this.BundleKey))
			{
				results.Add(new ValidationResult($"Invalid or empty value for {nameof(this.BundleKey)}:  {this.BundleKey}"));
			}
			if (this.DriverKey < 1)
			{
				results.Add(new ValidationResult($"Invalid or missing value for {nameof(this.DriverKey)}:  {this.DriverKey}"));
			}
			if (this.QuoteNumber < 1)
			{
				results.Add(new ValidationResult($"Invalid or missing value for {nameof(this.QuoteNumber)}:  {this.QuoteNumber}"));
			}

			return;
		}

		public RemoveDriverRequest()
		{
			this.BundleKey = BundleKey.Empty;
			// Both numbers start at -1. The caller must set DriverKey and QuoteNumber to 1 or
			// more, or validation fails.
			this.DriverKey = this.QuoteNumber = InvalidKeyNumber;
		}
	}
}
