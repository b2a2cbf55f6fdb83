/*
 * Builds the body of a request that adds a driver to an endorsement quote. The bundle key and
 * quote number pick the target but stay out of the JSON. Person, license, contact and scoring
 * fields are serialized, several under other key names. The yes/no driver answers are not stored
 * on their own; they are read from the Options flags at serialization time. Validation reports a
 * missing bundle key, a quote number of zero or less, and a missing first or last name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;

using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.ExternalServices.Endorsements
{
    /// <summary>
    /// Opt-in serialization writes only members marked JsonProperty, so BundleKey, QuoteNumber and
    /// Options never appear in the body.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class AddDriverRequest : RestRequestObject
    {
        /// <summary>
        /// This is zero, so OnValidating rejects any quote number at or below zero.
        /// </summary>
        private static readonly int EmptyQuoteNumber = default(int);
        public BundleKey BundleKey { get; private set; }

        public int QuoteNumber { get; private set; }


        /// <summary>
        /// Bit flags behind HasCommercialLicense, HasViolations, IsDynamicDriveEnrolled,
        /// IsGoodStudent, IsNewDriver and IsStudentAway; set a flag here to make the matching
        /// property read true.
        /// </summary>
        public EndorsementDriverFlags Options { get; set; }

        [JsonProperty]
        public string ApplicantType { get; set; }

        [JsonProperty]
        public PersonInfo Person { get; private set; }

        /// <summary>
        /// This getter yields true or false and never null, because HasFlag returns a plain bool;
        /// the same holds for the other flag properties.
        /// </summary>
        [JsonProperty("HasCommercialDriverLicense")]
        private bool? HasCommercialLicense
        {
            get { return Options.HasFlag(EndorsementDriverFlags.CommercialDriver); }
        }

        [JsonProperty("DriverLicenseNumber")]
        public string LicenseNumber { get; set; }

        [JsonProperty("DriverLicenseStatus")]
        public string LicenseStatus { get; set; }

        [JsonProperty]
        public string LicenseState { get; set; }

        [JsonProperty("DriverStatus")]
        public string Status { get; set; }

        [JsonProperty]
        public int? DynamicDriveScore { get; set; }

        [JsonProperty("DynamicDriveScoreOrderedDate")]
        public DateTime? DynamicDriveScoreDate { get; set; }

        [JsonProperty("DynamicDriveUserId")]
        public Guid? DynamicDriveId { get; set; }

        [JsonProperty]
        public EmailAddress Email { get; set; }

        [JsonProperty("HasAccidentsViolations")]
        public bool? HasViolations
        {
            get { return Options.HasFlag(EndorsementDriverFlags.AccidentViolations); }
        }

        [JsonProperty]
        public bool? IsDynamicDriveEnrolled
        {
            get { return Options.HasFlag(EndorsementDriverFlags.DynamicDrive); }
        }

        [JsonProperty]
        public bool? IsGoodStudent
        {
            get { return Options.HasFlag(EndorsementDriverFlags.GoodStudent); }
        }

        [JsonProperty]
        public bool? IsNewDriver
        {
            get { return Options.HasFlag(EndorsementDriverFlags.NewDriver); }
        }

        [JsonProperty]
        public bool? IsStudentAway
        {
            get { return Options.HasFlag(EndorsementDriverFlags.StudentAway); }
        }

        [JsonProperty]
        private DateTime? MatureDriverCourse { get; set; }

        [JsonProperty]
        public PhoneNumberInfo PhoneNumber { get; set; }

        [JsonProperty]
        private string PriorLicenseNumber { get; set; }

        [JsonProperty]
        private string PriorLicenseState { get; set; }

        [JsonProperty]
        private string PriorLicenseProvince { get; set; }

        /// <summary>
        /// SaveDriverMode and SherlockOrderStatus get fixed values in the constructor and have no
        /// outside setter.
        /// </summary>
        [JsonProperty]
        private string SaveDriverMode { get; set; }

        [JsonProperty]
        private string SherlockOrderStatus { get; set; }

        [JsonProperty]
        private string StateFiling { get; set; }

        [JsonProperty("YearsExperience")]
        public int YearsOfExperience { get; set; }

        /// <summary>
        /// Extra key/value pairs, sent as AdditionalHashData; the dictionary is created once in the
        /// constructor, so callers add entries rather than replace it.
        /// </summary>
        [JsonProperty("AdditionalHashData")]
        public Dictionary<string, string> DriverProperties { get; private set; }

        /// <summary>
        /// Collects every failure instead of stopping at the first, so an empty key, quote 0 and a
        /// blank name yield three results.
        /// </summary>
        protected override void OnValidating(ValidationContext context, IList<ValidationResult> results)
        {
            if (BundleKey.IsNullOrEmpty(BundleKey))
            {
                results.Add(new ValidationResult("An endorsement bundle key is required."));
            }

            if (QuoteNumber <= EmptyQuoteNumber)
            {
                results.Add(new ValidationResult("A valid quote number is required."));
            }

            // The constructor always sets Person, so only its name fields need checking; a null or
            // empty first or last name fails.
            if (string.IsNullOrEmpty(Person.FirstName) || string.IsNullOrEmpty(Person.LastName))
            {
                results.Add(new ValidationResult("A driver's name is required."));
            }
        }

        /// <summary>
        /// Stores the key and quote number unchecked; bad values show up only when validation runs.
        /// </summary>
        public AddDriverRequest(BundleKey bundleKey, int quoteNumber)
        {
            BundleKey = bundleKey;
            QuoteNumber = quoteNumber;
            Person = new PersonInfo();
            SherlockOrderStatus = "NotOrdered";
            SaveDriverMode = "Drivers";
            DriverProperties = new Dictionary<string, string>();
        }
    }
}
