/*
 * Holds one driver's quote answers as a validatable model and converts them to and from the
 * QuoteDriver business entity. Each setter hands the new value to SetProperty along with the
 * property's name, and it calls ValidateProperty only when SetProperty returns true, so validation
 * runs one property at a time as values arrive. FromBusinessEntity builds a model through those
 * same setters. ToBusinessEntity copies every property back into a new QuoteDriver and fills
 * defaults for three strings. Passing a null entity to FromBusinessEntity throws a
 * NullReferenceException on the first member it reads.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Models;
using System;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Shared.Client.Features.Quote.Driver
{
    /// <summary>
    /// FromBusinessEntity and ToBusinessEntity form the conversion pair for QuoteDriver, so a
    /// property added here needs an assignment in both, or it is dropped in one direction. Because
    /// FromBusinessEntity uses an object initializer, each value goes through its setter in
    /// initializer order. A model built from an entity has therefore already made a
    /// ValidateProperty call for every value that SetProperty accepted.
    /// </summary>
    public class RVDriverDataModel : ValidatableObject, IFromBusinessEntity<QuoteDriver, RVDriverDataModel>, IToBusinessEntity<QuoteDriver>
    {
        #region Public Properties

        /// <summary>
        /// The getter reads this backing field and the setter passes it by ref to SetProperty.
        /// Writing the field directly bypasses both SetProperty and ValidateProperty.
        /// </summary>
        private string firstName;

        /// <summary>
        /// With its default settings, [Required] on a string rejects null, an empty string and a
        /// string of only whitespace.
        /// </summary>
        [Required]
        public string FirstName
        {
            get => firstName;
            set
            {
                // ValidateProperty is reached only inside this branch. A set for which SetProperty
                // returns false makes no validation call at all.
                if (SetProperty(ref firstName, value, nameof(FirstName)))
                {
                    ValidateProperty(value, nameof(FirstName));
                }
            }
        }

        private string lastName;

        [Required]
        public string LastName
        {
            get => lastName;
            set
            {
                if (SetProperty(ref lastName, value, nameof(LastName)))
                {
                    ValidateProperty(value, nameof(LastName));
                }
            }
        }

        /// <summary>
        /// DateOfBirth is a nullable DateTime so that [Required] can reject an unset date. A
        /// non-nullable DateTime always holds a value and would always pass.
        /// </summary>
        private DateTime? dateOfBirth;

        [Required]
        public DateTime? DateOfBirth
        {
            get => dateOfBirth;
            set
            {
                if (SetProperty(ref dateOfBirth, value, nameof(DateOfBirth)))
                {
                    ValidateProperty(value, nameof(DateOfBirth));
                }
            }
        }

        /// <summary>
        /// The birth month, day and year are stored apart from DateOfBirth. Nothing in this class
        /// derives one representation from the other, so a caller that changes one must keep the
        /// other in step itself.
        /// </summary>
        private int? driverBirthMonth;

        /// <summary>
        /// int? lets [Required] reject an unset month. No range check here keeps the month within 1
        /// to 12, and DriverBirthDay is never checked against it.
        /// </summary>
        [Required]
        public int? DriverBirthMonth
        {
            get => driverBirthMonth;
            set
            {
                if (SetProperty(ref driverBirthMonth, value, nameof(DriverBirthMonth)))
                {
                    ValidateProperty(value, nameof(DriverBirthMonth));
                }
            }
        }

        private int? driverBirthDay;

        [Required]
        public int? DriverBirthDay
        {
            get => driverBirthDay;
            set
            {
                if (SetProperty(ref driverBirthDay, value, nameof(DriverBirthDay)))
                {
                    ValidateProperty(value, nameof(DriverBirthDay));
                }
            }
        }

        private int? driverBirthYear;

        [Required]
        public int? DriverBirthYear
        {
            get => driverBirthYear;
            set
            {
                if (SetProperty(ref driverBirthYear, value, nameof(DriverBirthYear)))
                {
                    ValidateProperty(value, nameof(DriverBirthYear));
                }
            }
        }

        /// <summary>
        /// ToBusinessEntity replaces a null DriverStatus with "Rated Driver", but
        /// FromBusinessEntity copies the entity's value back unchanged. A model holding null
        /// therefore becomes an entity with "Rated Driver", and converting that entity back gives a
        /// model holding "Rated Driver", not null.
        /// </summary>
        private string driverStatus;

        [Required]
        public string DriverStatus
        {
            get => driverStatus;
            set
            {
                if (SetProperty(ref driverStatus, value, nameof(DriverStatus)))
                {
                    ValidateProperty(value, nameof(DriverStatus));
                }
            }
        }

        private string licenseStatus;

        [Required]
        public string LicenseStatus
        {
            get => licenseStatus;
            set
            {
                if (SetProperty(ref licenseStatus, value, nameof(LicenseStatus)))
                {
                    ValidateProperty(value, nameof(LicenseStatus));
                }
            }
        }

        /// <summary>
        /// This is a non-nullable int, so [Required] is met by every value, including 0 and
        /// negative numbers. A new model reports 0 until this is set.
        /// </summary>
        private int yearsDrivingExperience;

        [Required]
        public int YearsDrivingExperience
        {
            get => yearsDrivingExperience;
            set
            {
                if (SetProperty(ref yearsDrivingExperience, value, nameof(YearsDrivingExperience)))
                {
                    ValidateProperty(value, nameof(YearsDrivingExperience));
                }
            }
        }

        private string maritalStatus;

        [Required]
        public string MaritalStatus
        {
            get => maritalStatus;
            set
            {
                if (SetProperty(ref maritalStatus, value, nameof(MaritalStatus)))
                {
                    ValidateProperty(value, nameof(MaritalStatus));
                }
            }
        }

        /// <summary>
        /// Because of the default in ToBusinessEntity, an entity built from this model never
        /// carries a null CreditRating, even when the model was never validated. FromBusinessEntity
        /// copies whatever rating the entity holds.
        /// </summary>
        private string creditRating;

        [Required]
        public string CreditRating
        {
            get => creditRating;
            set
            {
                if (SetProperty(ref creditRating, value, nameof(CreditRating)))
                {
                    ValidateProperty(value, nameof(CreditRating));
                }
            }
        }

        private string gender;

        [Required]
        public string Gender
        {
            get => gender;
            set
            {
                if (SetProperty(ref gender, value, nameof(Gender)))
                {
                    ValidateProperty(value, nameof(Gender));
                }
            }
        }

        /// <summary>
        /// The null-to-"Named Insured" default in ToBusinessEntity applies only in that direction.
        /// After one round trip, a null RelationshipToInsured comes back as "Named Insured".
        /// </summary>
        private string relationshipToInsured;

        [Required]
        public string RelationshipToInsured
        {
            get => relationshipToInsured;
            set
            {
                if (SetProperty(ref relationshipToInsured, value, nameof(RelationshipToInsured)))
                {
                    ValidateProperty(value, nameof(RelationshipToInsured));
                }
            }
        }

        /// <summary>
        /// [Required] on a bool is met by both true and false. IsSpouseNonOperator starts as false
        /// and counts as present whether or not it is ever set.
        /// </summary>
        private bool isSpouseNonOperator;

        [Required]
        public bool IsSpouseNonOperator
        {
            get => isSpouseNonOperator;
            set
            {
                if (SetProperty(ref isSpouseNonOperator, value, nameof(IsSpouseNonOperator)))
                {
                    ValidateProperty(value, nameof(IsSpouseNonOperator));
                }
            }
        }

        private bool hasValidLicense;

        [Required]
        public bool HasValidLicense
        {
            get => hasValidLicense;
            set
            {
                if (SetProperty(ref hasValidLicense, value, nameof(HasValidLicense)))
                {
                    ValidateProperty(value, nameof(HasValidLicense));
                }
            }
        }

        /// <summary>
        /// [Required] here rejects only a null InsuredAddress. The attribute does not look inside
        /// the object, so the address's own members are not checked by this setter's validation
        /// call.
        /// </summary>
        private InsuredAddress address;

        [Required]
        public InsuredAddress Address
        {
            get => address;
            set
            {
                if (SetProperty(ref address, value, nameof(Address)))
                {
                    ValidateProperty(value, nameof(Address));
                }
            }
        }

        /// <summary>
        /// [Required] performs no format check, so any non-empty, non-whitespace string passes for
        /// Email, and the same holds for PrimaryPhone.
        /// </summary>
        private string email;

        [Required]
        public string Email
        {
            get => email;
            set
            {
                if (SetProperty(ref email, value, nameof(Email)))
                {
                    ValidateProperty(value, nameof(Email));
                }
            }
        }

        private string primaryPhone;

        [Required]
        public string PrimaryPhone
        {
            get => primaryPhone;
            set
            {
                if (SetProperty(ref primaryPhone, value, nameof(PrimaryPhone)))
                {
                    ValidateProperty(value, nameof(PrimaryPhone));
                }
            }
        }

        private string affinityCode;

        [Required]
        public string AffinityCode
        {
            get => affinityCode;
            set
            {
                if (SetProperty(ref affinityCode, value, nameof(AffinityCode)))
                {
                    ValidateProperty(value, nameof(AffinityCode));
                }
            }
        }

        private bool hasAccidentsViolations;

        [Required]
        public bool HasAccidentsViolations
        {
            get => hasAccidentsViolations;
            set
            {
                if (SetProperty(ref hasAccidentsViolations, value, nameof(HasAccidentsViolations)))
                {
                    ValidateProperty(value, nameof(HasAccidentsViolations));
                }
            }
        }

        /// <summary>
        /// The two report counts are plain ints. Nothing in this class limits them to non-negative
        /// values or ties them to HasAccidentsViolations, so a model can hold
        /// HasAccidentsViolations false together with an accident count of 2.
        /// </summary>
        private int manuallyReportedAccidentCount;

        [Required]
        public int ManuallyReportedAccidentCount
        {
            get => manuallyReportedAccidentCount;
            set
            {
                if (SetProperty(ref manuallyReportedAccidentCount, value, nameof(ManuallyReportedAccidentCount)))
                {
                    ValidateProperty(value, nameof(ManuallyReportedAccidentCount));
                }
            }
        }

        private int manuallyReportedTicketCount;

        [Required]
        public int ManuallyReportedTicketCount
        {
            get => manuallyReportedTicketCount;
            set
            {
                if (SetProperty(ref manuallyReportedTicketCount, value, nameof(ManuallyReportedTicketCount)))
                {
                    ValidateProperty(value, nameof(ManuallyReportedTicketCount));
                }
            }
        }

        private bool isAtFault;

        [Required]
        public bool IsAtFault
        {
            get => isAtFault;
            set
            {
                if (SetProperty(ref isAtFault, value, nameof(IsAtFault)))
                {
                    ValidateProperty(value, nameof(IsAtFault));
                }
            }
        }

        private bool isNDOCovered;

        [Required]
        public bool IsNDOCovered
        {
            get => isNDOCovered;
            set
            {
                if (SetProperty(ref isNDOCovered, value, nameof(IsNDOCovered)))
                {
                    ValidateProperty(value, nameof(IsNDOCovered));
                }
            }
        }

        /// <summary>
        /// FromBusinessEntity reads the entity's HasStateFiling as a nullable bool and calls
        /// GetValueOrDefault, so a null there becomes false here. ToBusinessEntity then writes that
        /// false back, which means an entity with null HasStateFiling returns as false after a
        /// round trip.
        /// </summary>
        private bool hasStateFiling;

        [Required]
        public bool HasStateFiling
        {
            get => hasStateFiling;
            set
            {
                if (SetProperty(ref hasStateFiling, value, nameof(HasStateFiling)))
                {
                    ValidateProperty(value, nameof(HasStateFiling));
                }
            }
        }

        /// <summary>
        /// StateFiling is set independently of HasStateFiling. No setter here changes one when the
        /// other changes, and this string keeps its [Required] mark even when HasStateFiling is
        /// false.
        /// </summary>
        private string stateFiling;

        [Required]
        public string StateFiling
        {
            get => stateFiling;
            set
            {
                if (SetProperty(ref stateFiling, value, nameof(StateFiling)))
                {
                    ValidateProperty(value, nameof(StateFiling));
                }
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Froms the business entity.
        /// </summary>
        /// <param name="businessEntity">The business entity.</param>
        /// <returns></returns>
        public static RVDriverDataModel FromBusinessEntity(QuoteDriver businessEntity)
        {
            // The birth month, day and year are copied from the entity as stored.
            return new RVDriverDataModel
            {
                FirstName = businessEntity.FirstName,
                LastName = businessEntity.LastName,
                DateOfBirth = businessEntity.DateOfBirth,
                DriverBirthMonth = businessEntity.DriverBirthMonth,
                DriverBirthDay = businessEntity.DriverBirthDay,
                DriverBirthYear = businessEntity.DriverBirthYear,
                DriverStatus = businessEntity.DriverStatus,
                LicenseStatus = businessEntity.LicenseStatus,
                YearsDrivingExperience = businessEntity.YearsDrivingExperience,
                MaritalStatus = businessEntity.MaritalStatus,
                CreditRating = businessEntity.CreditRating,
                Gender = businessEntity.Gender,
                RelationshipToInsured = businessEntity.RelationshipToInsured,
                IsSpouseNonOperator = businessEntity.IsSpouseNonOperator,
                HasValidLicense = businessEntity.HasValidLicense,
                Address = businessEntity.Address,
                Email = businessEntity.Email,
                PrimaryPhone = businessEntity.PrimaryPhone,
                AffinityCode = businessEntity.AffinityCode,
                HasAccidentsViolations = businessEntity.HasAccidentsViolations,
                ManuallyReportedAccidentCount = businessEntity.ManuallyReportedAccidentCount,
                ManuallyReportedTicketCount = businessEntity.ManuallyReportedTicketCount,
                IsAtFault = businessEntity.IsAtFault,
                HasStateFiling = businessEntity.HasStateFiling.GetValueOrDefault(),
                StateFiling = businessEntity.StateFiling,
                IsNDOCovered = businessEntity.IsNDOCovered
            };
        }

        /// <summary>
        /// Toes the business entity.
        /// </summary>
        /// <returns></returns>
        public QuoteDriver ToBusinessEntity()
        {
            // The missing values get defaults here: a null DriverStatus becomes "Rated Driver", a
            // null CreditRating becomes "Excellent" and a null RelationshipToInsured becomes
            // "Named Insured". An empty string is not null and passes through unchanged. Gender is
            // sent as the model holds it.
            return new QuoteDriver
            {
                FirstName = FirstName,
                LastName = LastName,
                DateOfBirth = DateOfBirth,
                DriverBirthDay = DriverBirthDay,
                DriverBirthMonth = DriverBirthMonth,
                DriverBirthYear = DriverBirthYear,
                DriverStatus = DriverStatus ?? "Rated Driver",
                LicenseStatus = LicenseStatus,
                YearsDrivingExperience = YearsDrivingExperience,
                MaritalStatus = MaritalStatus,
                CreditRating = CreditRating ?? "Excellent",
                Gender = Gender,
                RelationshipToInsured = RelationshipToInsured ?? "Named Insured",
                IsSpouseNonOperator = IsSpouseNonOperator,
                HasValidLicense = HasValidLicense,
                Address = Address,
                Email = Email,
                PrimaryPhone = PrimaryPhone,
                AffinityCode = AffinityCode,
                HasAccidentsViolations = HasAccidentsViolations,
                ManuallyReportedAccidentCount = ManuallyReportedAccidentCount,
                ManuallyReportedTicketCount = ManuallyReportedTicketCount,
                IsAtFault = IsAtFault,
                HasStateFiling = HasStateFiling,
                StateFiling = StateFiling,
                IsNDOCovered = IsNDOCovered
            };
        }

        #endregion Public Methods
    }
}
