/*
 * Holds the string keys under which driver properties are named, one field per key, so callers use
 * a member name instead of retyping the literal. The fields are static readonly rather than const,
 * so their values are set when the class initializes and cannot be used in switch case labels or
 * attribute arguments.
 */
namespace SyleVel.LorsaRio.Models.BusinessEntity.Endorsements
{
    public static class DriverPropertyName
    {
        public static readonly string ApplicantType = "ApplicantType";
        /// <summary>
        /// RankFactor and DriverRankFactor hold two different keys, "RankFactor" and
        /// "DriverRankFactor"; they are not aliases of each other.
        /// </summary>
        public static readonly string RankFactor = "RankFactor";
        public static readonly string Employer = "Employer";
        public static readonly string DynamicDriveEnrolled = "DynamicDriveEnrolled";
        /// <summary>
        /// The member is spelled DynamicDriveEndrolledDate, but the key it holds is
        /// "DynamicDriveEnrolledDate"; matching on the value does not depend on the member's
        /// spelling.
        /// </summary>
        public static readonly string DynamicDriveEndrolledDate = "DynamicDriveEnrolledDate";
        /// <summary>
        /// Several keys differ from their member names: this one holds "DynamicDriveUserID", and
        /// the SmartDrive id, the score dates and the Sherlock members also carry longer text. When
        /// matching stored data, look up the value, not the name.
        /// </summary>
        public static readonly string DynamicDriveId = "DynamicDriveUserID";
        public static readonly string DynamicDriveScore = "DynamicDriveScore";
        public static readonly string DynamicDriveScoreDate = "DynamicDriveScoreOrderedDate";
        public static readonly string SmartDriveEnrolled = "SmartDriveEnrolled";
        public static readonly string SmartDriveEnrolledDate = "SmartDriveEnrolledDate";
        public static readonly string SmartDriveId = "SmartDriveUserID";
        public static readonly string SmartDriveScore = "SmartDriveScore";
        public static readonly string SmartDriveScoreDate = "SmartDriveScoreOrderedDate";
        public static readonly string SherlockStatus = "SherlockOrderStatus";
        public static readonly string SherlockDate = "SherlockOrderDate";
        public static readonly string AttractDriverScore = "AttractDriverScoreDecile";
        public static readonly string AttractDriverStatus = "AttractDriverScoreStatus";
        public static readonly string AttractDriverOverride = "AttractDriverScoreDecileUserOverride";
        public static readonly string AttractDriverOrdered = "AttractDriverScoreLastOrdered";
        public static readonly string EducationLevel = "EducationLevel";
        public static readonly string EducationID = "EducationDescriptionID";
        public static readonly string OccupationLevel = "OccupationLevel";
        public static readonly string OccupationID = "OccupationDescriptionID";
        public static readonly string WorkFromHome = "WorkFromHome";
        public static readonly string OutOfStateStudent = "VehWithOutOfStateStudent";
        public static readonly string DriverRankFactor = "DriverRankFactor";
        public static readonly string PersonId = "PersonId";
        public static readonly string PriorLicenseState = "PriorLicenseState";
        public static readonly string PriorLicenseNumber = "PriorDLNumber";
        public static readonly string PriorLicenseProvidence = "PriorLicenseProvidence";
        public static readonly string LicenseClassification = "LicenseClassification";
        public static readonly string OverriddenExperience = "OverriddenExperience";
        public static readonly string InexperiencedDriver = "InexpDriver";
        public static readonly string AlcoholAware = "AlcoholAware";
        public static readonly string OutOfState = "OutOfState";
        public static readonly string DriverRank = "DriverRank";
        public static readonly string MedicalExpiration = "MedicalExpiration";
        public static readonly string ExcludedDriverReason = "ExcludedDriverReason";
        public static readonly string NationalGuardDefensiveDriverDate = "NationalGuardDefensiveDriverCompletionDate";
        /// <summary>
        /// RemoveDriverReason holds "DriverDeletionReason", and the two CommercialDriverLicense
        /// members below hold short keys, so searching stored keys for the member name finds
        /// nothing.
        /// </summary>
        public static readonly string RemoveDriverReason = "DriverDeletionReason";
        public static readonly string CommercialDriverLicenseDate = "CDLDate";
        public static readonly string CommercialDriverLicenseType = "CDLType";
        public static readonly string PhysicallyOrMentallyImpaired = "PhysMentalImpaired";
        public static readonly string MilitaryEmergencyMedicalService = "MilitaryEMS";
    }
}
