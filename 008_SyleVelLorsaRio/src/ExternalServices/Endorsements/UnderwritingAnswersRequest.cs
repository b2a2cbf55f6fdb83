/*
 * Request that sends underwriting answers for a bundle.
 */
using SyleVel.LorsaRio.ExternalServices;

using Newtonsoft.Json;

using System;

using SyleVel.LorsaRio;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
	public class UnderwritingAnswersRequest : RestRequestObject
	{
		public BundleKey BundleKey
		{
			get;
			private set;
		}

		/// <summary>
		/// This is serialized as InputAnswers. The dictionary starts empty and its setter is
		/// private, so callers fill the existing instance.
		/// </summary>
		[JsonProperty("InputAnswers")]
		public UnderwritingQuestionsDictionary Answers
		{
			get;
			private set;
		}

		public UnderwritingAnswersRequest(BundleKey bundleKey) : base()
		{
			// A null or empty key is rejected before any state is set.
			if (BundleKey.IsNullOrEmpty(bundleKey))
			{
				throw new ArgumentNullException(nameof(bundleKey));
			}

			this.BundleKey = bundleKey;
			this.Answers = new UnderwritingQuestionsDictionary();
		}
	}
}
