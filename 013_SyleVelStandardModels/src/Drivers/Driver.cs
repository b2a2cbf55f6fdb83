/*
 * Holds one driver's rating data as a Person subclass: course dates, status and relationship
 * enums, vehicle numbers, report sub-objects, incidents and four string-keyed tables of coverage
 * factors. Each public property reads its private field directly and writes through one of the
 * inherited helpers, Set or SetDirty, so whatever happens on assignment is defined by the base
 * chain. The parameterless constructor leaves the license and the three report sub-objects null.
 * The flagged constructor builds each of them with the same two flags it passes to its base. The
 * dictionaries come from field initializers, so they exist after either constructor.
 */
using System;
using System.Collections.Generic;
using SyleVel.Standard.Core;
using SyleVel.Standard.Models.Common;
using SyleVel.Standard.Models.Enums;
using SyleVel.Standard.Models.VendorData;

namespace SyleVel.Standard.Models.Drivers
{
	[Serializable]
	public class Driver : Person
	{
		/// <summary>
		/// The driver's own identifier; DriverAssignment.DriverId and
		/// DriverCoverageFactors.DriverId are ints as well, but nothing in these classes ties them
		/// to this value.
		/// </summary>
		int _id;
		/// <summary>
		/// The non-nullable DateTime fields start at default(DateTime), which is DateTime.MinValue,
		/// so an unset course date reads as 1 January of year 1 rather than as missing.
		/// </summary>
		DateTime _accidentPreventionDate;
		DateTime _alcoholAwarenessCourseDate;
		ApplicantTypeEnum _applicantType;
		DefensiveDriverCourseTypeEnum _defensiveDriverCourseType;
		DateTime _defensiveDriverCourseDate;
		DriverExclusionReasonEnum _driverExclusionReason;
		DriverLicense _driverLicense;
		DriverStatusEnum _driverStatus;
		DateTime _driverTrainingCourseDate;
		FinancialResponsibility _financialResponsibility;
		/// <summary>
		/// Four separate factor tables keyed by a caller-chosen string; each exists after either
		/// constructor, and only a setter call can replace it, including with null.
		/// </summary>
		IDictionary<string, DriverCoverageFactors> _driverFactors = new Dictionary<string, DriverCoverageFactors>();
		IDictionary<string, DriverCoverageFactors> _excessDriverFactors = new Dictionary<string, DriverCoverageFactors>();
		IDictionary<string, DriverCoverageFactors> _rvDriverFactors = new Dictionary<string, DriverCoverageFactors>();
		IDictionary<string, DriverCoverageFactors> _rvNonSelfPropDriverFactors = new Dictionary<string, DriverCoverageFactors>();
		bool _isMatureDriverCourse;
		int _numberOfAssignedVehicles;
		int _occasionalVehicleNumber;
		string _outOfStateStudentVehicleNumber;
		int _primaryVehicleNumber;
		string _principalOrOccasional;
		int _ranking;
		bool _isReconciled;
		DriverRelationshipEnum _relationshipToInsured;
		bool _isRideshareParticipant;
		string _rVExperience;
		bool _isProfessionalDriver;
		/// <summary>
		/// Typed as OptionalBooleanEnum rather than bool, as is _isDynamicDriveEnrolled, so it can
		/// hold whatever values that enum defines instead of only true or false.
		/// </summary>
		OptionalBooleanEnum _isScholasticHonor;
		DateTime _soapDate;
		bool _isTargetRisk;
		bool _isTeenSmart;
		string _teenSmartSponsorName;
		bool _isUndeclaredOperator;
		int _violationPoints;
		DriverHistoryReportInfo _driverHistoryReportInfo;
		BackgroundCheckReportInfo _backgroundCheckReportInfo;
		/// <summary>
		/// Declared as a concrete Dictionary keyed by int, unlike the factor tables, which are
		/// exposed as IDictionary; its property type follows that.
		/// </summary>
		Dictionary<int, DriverIncident> _driverIncidents = new Dictionary<int, DriverIncident>();
		OptionalBooleanEnum _isDynamicDriveEnrolled;
		string _dynamicDriveUserId;
		DateTime _dynamicDriveEnrolledDate;
		bool _isEligibleForDynamicDrive;
		bool _isSpouseNonOperator;
		bool _isMSFRiderCourse;
		bool _hasMCEndorsement;
		/// <summary>
		/// Nullable, so null stays distinct from an explicit false; both this field and
		/// _isWorkFromHome are null after construction.
		/// </summary>
		bool? _travelink;
		bool? _isWorkFromHome;
		DateTime? _nationalGuardDefensiveDriverCompletionDate;

		/// <summary>
		/// Creates no sub-objects: DriverLicense, FinancialResponsibility, DriverHistoryReportInfo
		/// and BackgroundCheckReportInfo stay null until assigned, so code using this constructor
		/// must set them before dereferencing them.
		/// </summary>
		public Driver() : base()
		{
		}

		/// <summary>
		/// Passes both flags to the base and to each of the four sub-objects it creates, so those
		/// children are built with the driver's settings; the dictionaries are not given the flags.
		/// </summary>
		public Driver(bool trackChanges, bool isIgnorePropertyChanged) : base(trackChanges, isIgnorePropertyChanged)
		{
			_driverLicense = new DriverLicense(trackChanges, isIgnorePropertyChanged);
			_financialResponsibility = new FinancialResponsibility(trackChanges, isIgnorePropertyChanged);
			_driverHistoryReportInfo = new DriverHistoryReportInfo(trackChanges, isIgnorePropertyChanged);
			_backgroundCheckReportInfo = new BackgroundCheckReportInfo(trackChanges, isIgnorePropertyChanged);
		}

		/// <summary>
		/// Replacing the whole table goes through Set; adding, changing or removing entries in the
		/// returned dictionary never passes through the setter.
		/// </summary>
		public IDictionary<string, DriverCoverageFactors> DriverFactors { get => _driverFactors; set => Set(ref _driverFactors, value); }

		public IDictionary<string, DriverCoverageFactors> ExcessDriverFactors { get => _excessDriverFactors; set => Set(ref _excessDriverFactors, value); }

		public IDictionary<string, DriverCoverageFactors> RVDriverFactors { get => _rvDriverFactors; set => Set(ref _rvDriverFactors, value); }

		public IDictionary<string, DriverCoverageFactors> RVNonSelfPropDriverFactors { get => _rvNonSelfPropDriverFactors; set => Set(ref _rvNonSelfPropDriverFactors, value); }

		public int Id { get => _id; set => Set(ref _id, value); }

		public DateTime AccidentPreventionDate { get => _accidentPreventionDate; set => Set(ref _accidentPreventionDate, value); }

		public DateTime AlcoholAwarenessCourseDate { get => _alcoholAwarenessCourseDate; set => Set(ref _alcoholAwarenessCourseDate, value); }

		public ApplicantTypeEnum ApplicantType { get => _applicantType; set => Set(ref _applicantType, value); }

		/// <summary>
		/// This property, DriverLicense, DriverHistoryReportInfo, DriverIncidents,
		/// FinancialResponsibility and DriverExclusionReason write through SetDirty, while all
		/// others use Set; what separates the two helpers lives in the base class.
		/// </summary>
		public BackgroundCheckReportInfo BackgroundCheckReportInfo { get => _backgroundCheckReportInfo; set => SetDirty(ref _backgroundCheckReportInfo, value); }

		public DefensiveDriverCourseTypeEnum DefensiveDriverCourseType { get => _defensiveDriverCourseType; set => Set(ref _defensiveDriverCourseType, value); }

		public DateTime DefensiveDriverCourseDate { get => _defensiveDriverCourseDate; set => Set(ref _defensiveDriverCourseDate, value); }

		/// <summary>
		/// The only enum property written through SetDirty; every other enum here uses Set.
		/// </summary>
		public DriverExclusionReasonEnum DriverExclusionReason { get => _driverExclusionReason; set => SetDirty(ref _driverExclusionReason, value); }

		public DriverLicense DriverLicense { get => _driverLicense; set => SetDirty(ref _driverLicense, value); }

		public DriverStatusEnum DriverStatus { get => _driverStatus; set => Set(ref _driverStatus, value); }

		public DateTime DriverTrainingCourseDate { get => _driverTrainingCourseDate; set => Set(ref _driverTrainingCourseDate, value); }

		public DriverHistoryReportInfo DriverHistoryReportInfo { get => _driverHistoryReportInfo; set => SetDirty(ref _driverHistoryReportInfo, value); }

		/// <summary>
		/// As with the factor tables, editing entries of the returned dictionary bypasses SetDirty;
		/// only assigning a new dictionary reaches it.
		/// </summary>
		public Dictionary<int, DriverIncident> DriverIncidents { get => _driverIncidents; set => SetDirty(ref _driverIncidents, value); }

		public FinancialResponsibility FinancialResponsibility { get => _financialResponsibility; set => SetDirty(ref _financialResponsibility, value); }

		public bool IsMatureDriverCourse { get => _isMatureDriverCourse; set => Set(ref _isMatureDriverCourse, value); }

		public bool HasMCEndorsement { get => _hasMCEndorsement; set => Set(ref _hasMCEndorsement, value); }

		public bool IsMSFRiderCourse { get => _isMSFRiderCourse; set => Set(ref _isMSFRiderCourse, value); }

		public int NumberOfAssignedVehicles { get => _numberOfAssignedVehicles; set => Set(ref _numberOfAssignedVehicles, value); }

		public int OccasionalVehicleNumber { get => _occasionalVehicleNumber; set => Set(ref _occasionalVehicleNumber, value); }

		/// <summary>
		/// Stored as a string while the primary and occasional vehicle numbers are ints, so
		/// comparing them needs a conversion.
		/// </summary>
		public string OutOfStateStudentVehicleNumber { get => _outOfStateStudentVehicleNumber; set => Set(ref _outOfStateStudentVehicleNumber, value); }

		public int PrimaryVehicleNumber { get => _primaryVehicleNumber; set => Set(ref _primaryVehicleNumber, value); }

		public string PrincipalOrOccasional { get => _principalOrOccasional; set => Set(ref _principalOrOccasional, value); }

		public int Ranking { get => _ranking; set => Set(ref _ranking, value); }

		public bool IsReconciled { get => _isReconciled; set => Set(ref _isReconciled, value); }

		public DriverRelationshipEnum RelationshipToInsured { get => _relationshipToInsured; set => Set(ref _relationshipToInsured, value); }

		public bool IsRideshareParticipant { get => _isRideshareParticipant; set => Set(ref _isRideshareParticipant, value); }

		public string RVExperience { get => _rVExperience; set => Set(ref _rVExperience, value); }

		public bool IsProfessionalDriver { get => _isProfessionalDriver; set => Set(ref _isProfessionalDriver, value); }

		public OptionalBooleanEnum IsScholasticHonor { get => _isScholasticHonor; set => Set(ref _isScholasticHonor, value); }

		public DateTime SOAPDate { get => _soapDate; set => Set(ref _soapDate, value); }

		public bool IsTargetRisk { get => _isTargetRisk; set => Set(ref _isTargetRisk, value); }

		public bool IsTeenSmart { get => _isTeenSmart; set => Set(ref _isTeenSmart, value); }

		public string TeenSmartSponsorName { get => _teenSmartSponsorName; set => Set(ref _teenSmartSponsorName, value); }

		public bool IsUndeclaredOperator { get => _isUndeclaredOperator; set => Set(ref _isUndeclaredOperator, value); }

		public int ViolationPoints { get => _violationPoints; set => Set(ref _violationPoints, value); }

		public OptionalBooleanEnum IsDynamicDriveEnrolled { get => _isDynamicDriveEnrolled; set => Set(ref _isDynamicDriveEnrolled, value); }

		public string DynamicDriveUserId { get => _dynamicDriveUserId; set => Set(ref _dynamicDriveUserId, value); }

		public DateTime DynamicDriveEnrolledDate { get => _dynamicDriveEnrolledDate; set => Set(ref _dynamicDriveEnrolledDate, value); }
    
		public bool IsEligibleForDynamicDrive { get => _isEligibleForDynamicDrive; set => Set(ref _isEligibleForDynamicDrive, value); }

		public bool IsSpouseNonOperator { get => _isSpouseNonOperator; set => Set(ref _isSpouseNonOperator, value); }
    
		public bool? Travelink { get => _travelink; set => Set(ref _travelink, value); }
		public bool? IsWorkFromHome { get => _isWorkFromHome; set => Set(ref _isWorkFromHome, value); }

		/// <summary>
		/// The only nullable date: null means never set, whereas the other DateTime properties
		/// cannot tell an unset value from MinValue.
		/// </summary>
		public DateTime? NationalGuardDefensiveDriverCompletionDate { get => _nationalGuardDefensiveDriverCompletionDate; set => Set(ref _nationalGuardDefensiveDriverCompletionDate, value); }
	}
}
