/*
 * Asks for the underwriting questions of one bundle; the constructor rejects a null or empty
 * BundleKey with ArgumentNullException.
 */
using System;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class UnderwritingQuestionsRequest : RestRequestObject
	{
		public BundleKey BundleKey { get; private set; }

		public UnderwritingQuestionsRequest(BundleKey bundleKey)
		{
			if (BundleKey.IsNullOrEmpty(bundleKey))
				throw new ArgumentNullException("bundleKey");

			this.BundleKey = bundleKey;
		}
	}
}
