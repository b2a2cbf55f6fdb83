using SyleVel.LorsaRio.Model.DataAnnotations;
using SyleVel.LorsaRio.Models.BusinessEntity.Policy;
using SyleVel.LorsaRio.Models.BusinessEntity.Quote.Underwriting;
using System.ComponentModel.DataAnnotations;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    /// <summary>
    /// DateOfBirth is computed from the three birth parts, and its setter discards input. It is
    /// null until all three parts are set. Invalid parts make the getter throw
    /// ArgumentOutOfRangeException: month 2, day 30, year 1995 throws. Because the birth parts are
    /// nullable, [Required] rejects a missing one. Id is a plain int, so [Required] never fails on
    /// it. RequiredIf makes Address and Email mandatory only for the driver whose Id is 1. Age is
    /// stored separately and is not derived from DateOfBirth.
    /// </summary>
    public class QuoteDriver
    {
        /// <summary>
        /// Represents Driver's Id.
        /// </summary>
        [Required]
        public int Id { get; set; }
        /// <summary>
        /// Driver's first name.
        /// </summary>
        [Required]
        public string FirstName { get; set; }
        /// <summary>
        /// Driver's last name.
        /// </summary>
        [Required]
        public string LastName { get; set; }
        /// <summary>
        /// Birth Month.
        /// Example: 01
        /// </summary>
        [Required]
        public int? DriverBirthMonth { get; set; }
        /// <summary>
        /// Birth Day
        /// Eample: 1
        /// </summary>
        [Required]
        public int? DriverBirthDay { get; set; }
        /// <summary>
        /// Birth Year
        /// Example: 1995
        /// </summary>
        [Required]
        public int? DriverBirthYear { get; set; }

        /// <summary>
        /// DOB
        /// Example: 10/10/1900
        /// </summary>
        [Required]
        public DateTime? DateOfBirth { get => DriverBirthYear is not null && DriverBirthMonth is not null && DriverBirthDay is not null ? new DateTime(DriverBirthYear.Value, DriverBirthMonth.Value, DriverBirthDay.Value) : null; set { } }
        
        /// <summary>
        /// Driver Age
        /// </summary>
        /// <example>26</example>
        public int Age { get; set; }
        /// <summary>
        /// Required for main driver only.
        /// Driver's address
        /// </summary>
        [RequiredIf("Id", 1)]
        public InsuredAddress Address { get; set; }
        /// <summary>
        /// Required for main driver Only. Email Address
        /// </summary>
        [RequiredIf("Id", 1)]
        public string Email { get; set; }
        /// <summary>
        /// Country Code
        /// Example: US
        /// </summary>
        public string CountryCode { get; set; }
        /// <summary>
        /// Phone Number
        /// </summary>
        public string PrimaryPhone { get; set; }
        /// <summary>
        /// PrimaryPhoneType has no validation or default.
        /// </summary>
        public string PrimaryPhoneType { get; set; }
        /// <summary>
        /// Gender
        /// </summary>
        [Required]
        public string Gender { get; set; }
        /// <summary>
        /// Marital Status
        /// </summary>
        [Required]
        public string MaritalStatus { get; set; }
        /// <summary>
        /// Standardized codes to describe the driver's relation to insured.
        /// Example: OderHouseholdResident
        /// </summary>
        [Required]
        public string RelationshipToInsured { get; set; }
        /// <summary>
        /// Spouse is a non-operator or not.
        /// </summary>
        [Required]
        public bool IsSpouseNonOperator { get; set; }
        /// <summary>
        /// Driver status
        /// Example: Active or Excluded
        /// </summary>
        [Required]
        public string DriverStatus { get; set; }
        /// <summary>
        /// Driver Exclusion Reason
        /// </summary>
        public string DriverExclusionReason { get; set; }
        /// <summary>
        /// Driver's license state
        /// </summary>
        public string LicenseState { get; set; }
        /// <summary>
        /// Driver's license status
        /// </summary>
        public string LicenseStatus { get; set; }
        /// <summary>
        /// Driver's license number
        /// </summary>
        public string LicenseNumber { get; set; }
        /// <summary>
        /// Passport Number
        /// </summary>
        public string PassportNumber { get; set; }
        /// <summary>
        /// Passport country
        /// </summary>
        public string PassportCountry { get; set; }

        /// <summary>
        /// driver's Total years driving experience
        /// </summary>
        /// <example>15</example>
        public int YearsDrivingExperience { get; set; }
        /// <summary>
        /// Driver's credit rating
        /// responses could be A, B, C, D
        /// </summary>
        public string CreditRating { get; set; }
        /// <summary>
        /// Driver's occupation
        /// </summary>
        public string Occupation { get; set; }
        /// <summary>
        /// Identifies if driver is a good student
        /// </summary>
        public bool IsGoodStudent { get; set; }
        /// <summary>
        /// is driver or pledgee away at school?
        /// </summary>
        /// <example>true or false</example>
        public bool StudentIsAway { get; set; }
        /// <summary>
        /// Identifies if driver is student or military
        /// </summary>
        /// <example>true or false</example>
        public bool IsStudentOrMilitary { get; set; }
        /// <summary>
        /// Options : Military or Student
        /// </summary>
        public string StudentOrMilitary { get; set; }
        /// <summary>
        /// State of Driver's residence while he was away at school.
        /// Example: FL
        /// </summary>
        /// <example>FL</example>
        public string StudenSchoolState { get; set; }
        /// <summary>
        /// Driver's military pay grade
        /// </summary>
        /// <example>E1</example>
        public string MilitaryPayGrade { get; set; }
        /// <summary>
        /// DefensiveDriverCourseType is free text with no validation.
        /// </summary>
        public string DefensiveDriverCourseType { get; set; }
        /// <summary>
        /// HasStateFiling is null when the question is unanswered, which is distinct from false.
        /// </summary>
        public bool? HasStateFiling { get; set; } = null;
        public bool HadMatureDriverCourse { get; set; }
        /// <summary>
        /// MatureDriverCourseDate is not nullable, so it is DateTime.MinValue when no course date
        /// is given.
        /// </summary>
        public DateTime MatureDriverCourseDate { get; set; }
        /// <summary>
        /// Identifies if driver has accidents or violations
        /// </summary>
        [Required]
        public bool HasAccidentsViolations { get; set; }
        /// <summary>
        /// User reported accident count.
        /// </summary>
        public int ManuallyReportedAccidentCount { get; set; }
        /// <summary>
        /// User reported ticket count.
        /// </summary>
        public int ManuallyReportedTicketCount { get; set; }
        /// <summary>
        /// This flag is separate from HasStateFiling and StateFiling.
        /// </summary>
        public bool IsSafetyResponsibilityRequired { get; set; }
        /// <summary>
        /// Non SR-22 filing for the listed policy. This is a non-at fault for drivers who may be applicable to file
        /// </summary>
        public string StateFiling { get; set; }
        /// <summary>
        /// Is driver selected works from home?
        /// </summary>
        /// <example>false</example>
        public bool WorksFromHome { get; set; }
        /// <summary>
        /// AnyPastIncidents is null when unanswered; HasAccidentsViolations is the required bool.
        /// </summary>
        public bool? AnyPastIncidents { get; set; }
        public bool IsMilitaryOrEMS { get; set; }
        /// <summary>
        /// Driver has valid active license or not
        /// </summary>
        /// <example>true</example>
        [Required]
        public bool HasValidLicense { get; set; }
        /// <summary>
        /// AffinityCode has no default and may be null.
        /// </summary>
        public string AffinityCode { get; set; }
        public bool IsAtFault { get; set; }
        public bool IsNDOCovered { get; set; }
        public bool HasDriverTraining { get; set; }
        public bool HasCDL { get; set; }
        public bool HasDefensiveDriver { get; set; }
        public bool HasMilDefenDriver { get; set; }
        /// <summary>
        /// IsMonthsDrivingExperience is a bool flag, while YearsDrivingExperience holds the count.
        /// </summary>
        public bool IsMonthsDrivingExperience { get; set; }
        public bool IsInternationalDrivingExperience { get; set; }
        /// <summary>
        /// IsCurrentlyInsured here is a plain bool, while
        /// QuoteUnderwritingQuestion.IsCurrentlyInsured is nullable.
        /// </summary>
        public bool IsCurrentlyInsured { get; set; }
        /// <summary>
        /// IsTravelinkCarPool is nullable but starts as false, so it is null only if set to null.
        /// </summary>
        public bool? IsTravelinkCarPool { get; set; } = false;
        /// <example>25/50</example>
        public string PriorLiabilityLimits { get; set; } = "100/300";
    }
}
