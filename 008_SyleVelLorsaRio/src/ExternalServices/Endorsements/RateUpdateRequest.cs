/*
 * Request that carries a non-empty bundle key and a quote number for a rate update.
 */
using SyleVel.LorsaRio;

using System;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class RateUpdateRequest : RestRequestObject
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

		public RateUpdateRequest(BundleKey bundleKey, int quoteNumber)
		{
			// A null or empty key fails at construction. Quote number 0 is accepted, because only
			// negative numbers throw.
			if (BundleKey.IsNullOrEmpty(bundleKey))
			{
				throw new ArgumentNullException(nameof(bundleKey));
			}
			if (quoteNumber < 0)
			{
				throw new ArgumentException(nameof(quoteNumber));
			}

			this.BundleKey = bundleKey;
			this.QuoteNumber = quoteNumber;
			return;
		}
	}
}
