/*
 * Carries the bundle key, quote number and answered underwriting questions for an endorsement.
 * Json.NET builds it through the key-only constructor, then fills QuoteNumber and Answers through
 * their private setters. Code that creates it directly uses the three-argument constructor, which
 * checks the key, then the answers, then the quote number.
 */
using Newtonsoft.Json;
using System;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request
{
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class UnderwritingQuestionsBundleRequest
    {
        [JsonProperty]
        public BundleKey BundleKey { get; private set; }

        [JsonProperty]
        public int QuoteNumber { get; private set; }

        public bool HasAnswers
        {
            get
            {
                // False both when no answers were set and when the collection is empty.
                return Answers != null && Answers.Count > 0;
            }
        }
        /// <summary>
        /// Ignored when null, so a request built from the key alone serializes without an Answers
        /// key.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public EndorsementQuestionCollection Answers { get; private set; }
        [JsonConstructor]
        public UnderwritingQuestionsBundleRequest(BundleKey bundleKey)
        {
            // The qualified type name keeps this from resolving to the BundleKey property.
            if (SyleVel.LorsaRio.BundleKey.IsNullOrEmpty(bundleKey))
            {
                throw new ArgumentNullException(nameof(bundleKey));
            }
            BundleKey = bundleKey;
        }
        /// <summary>
        /// The key check in the chained constructor runs first, so a bad key throws before the
        /// answers or the quote number are checked.
        /// </summary>
        public UnderwritingQuestionsBundleRequest(BundleKey bundleKey, int quoteNumber, EndorsementQuestionCollection answersedQuestions) :
            this(bundleKey)
        {
            if(answersedQuestions == null)
            {
                throw new ArgumentNullException(nameof(answersedQuestions));
            }
            if(quoteNumber < 0)
            {
                // Zero passes; only negative quote numbers throw ArgumentOutOfRangeException.
                throw new ArgumentOutOfRangeException(nameof(quoteNumber));
            }
            QuoteNumber = quoteNumber;
            Answers = answersedQuestions;
        }
    }
}
