/*
 * Maps a phone number between the PhoneNumber business entity and a model that a form can bind to
 * and validate. FromBusinessEntity copies each field and also stores the loaded number in
 * OriginalNumber. ToBusinessEntity copies the fields back but leaves OriginalNumber out. Only
 * Number goes through SetProperty and validation; the other properties are plain auto-properties.
 */
using System.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// A phone number of the policy or of a driver. OriginalNumber keeps the number as it was
    /// loaded, so a change can be sent with its old value.
    /// </summary>
    public class PhoneNumberModel : ValidatableObject, IFromBusinessEntity<PhoneNumber, PhoneNumberModel>, IToBusinessEntity<PhoneNumber>
    {
        private string _number;

        /// <summary>
        /// Accepts ten digits grouped 3-3-4 with optional hyphens, so "555-123-4567" and
        /// "5551234567" pass while "(555) 123-4567" fails. RegularExpressionAttribute treats null
        /// and empty strings as valid, so a blank number is not flagged here.
        /// </summary>
        [RegularExpression(@"^\d{3}-?\d{3}-?\d{4}$", ErrorMessageResourceName = nameof(Strings.Validation_PhoneNumberModel_PhoneNumberInvalid), ErrorMessageResourceType = typeof(Strings))]
        public string Number
        {
            get => _number;
            set
            {
                // ValidateProperty runs only when SetProperty returns true, so the regex check
                // happens on assignment and not at read time.
                if (SetProperty(ref _number, value))
                    ValidateProperty(value);
            }
        }

        /// <summary>
        /// Set only by FromBusinessEntity in this code, so it keeps the loaded value while Number
        /// is edited.
        /// </summary>
        public string OriginalNumber { get; set; }
        public string FullNumber { get; set; }
        public string PhoneNumberId { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string CountryCode { get; set; }
        public int? Priority { get; set; }
        public int? UnitId { get; set; }
        public string UnitTypeCode { get; set; }
        public bool? AllowMarketingCalls { get; set; }
        public bool? AllowMarketingTexts { get; set; }
        public bool? AllowServiceCalls { get; set; }
        public bool? AllowServiceTexts { get; set; }

        public static PhoneNumberModel FromBusinessEntity(PhoneNumber entity)
        {
            // The initializer writes _number directly, bypassing the Number setter, so a loaded
            // number is neither announced nor validated. A null entity throws here.
            return new PhoneNumberModel
            {
                _number = entity.Number,
                OriginalNumber = entity.Number,
                FullNumber = entity.FullNumber,
                PhoneNumberId = entity.PhoneNumberId,
                Name = entity.PhoneName,
                Type = entity.Type,
                CountryCode = entity.CountryCode,
                Priority = entity.Priority,
                UnitId = entity.UnitId,
                UnitTypeCode = entity.UnitTypeCode,
                AllowMarketingCalls = entity.AllowMarketingCalls,
                AllowMarketingTexts = entity.AllowMarketingTexts,
                AllowServiceCalls = entity.AllowServiceCalls,
                AllowServiceTexts = entity.AllowServiceTexts
            };
        }

        /// <summary>
        /// OriginalNumber is not carried over; the entity gets the number as it stands after edits.
        /// </summary>
        public PhoneNumber ToBusinessEntity()
        {
            return new PhoneNumber
            {
                Number = Number,
                FullNumber = FullNumber,
                PhoneNumberId = PhoneNumberId,
                PhoneName = Name,
                Type = Type,
                CountryCode = CountryCode,
                Priority = Priority,
                UnitId = UnitId,
                UnitTypeCode = UnitTypeCode,
                AllowMarketingCalls = AllowMarketingCalls,
                AllowMarketingTexts = AllowMarketingTexts,
                AllowServiceCalls = AllowServiceCalls,
                AllowServiceTexts = AllowServiceTexts
            };
        }
    }
}
