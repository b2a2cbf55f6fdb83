/*
 * Holds the form data for adding a driver and validates it field by field. Most properties store
 * into their backing field through SetProperty, and when that reports a change they call
 * ValidateProperty with the new value, so assigning an unchanged value skips validation. The
 * attributes on the properties name the rules and their messages in the Strings resources. The
 * date of birth is kept as three nullable parts that DateOfBirth combines into one date and splits
 * back apart. The student flags read as false unless the driver status is "Rated Driver".
 * DriverViolation is a plain record of one incident's category, code and date.
 */
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace SyleVel.LorsaRio.Shared.Client.Features.Endorsements
{
    public class AddDriverRequestModel : ValidatableObject
    {
        /// <summary>
        /// The birth parts below are nullable so an unfilled part stays distinct from a chosen one,
        /// and DateOfBirth also treats 0 as unfilled.
        /// </summary>
        private string _firstName;
        private string _middleName;
        private string _lastName;
        private string _suffix;
        private int? _yearOfBirth;
        private int? _monthOfBirth;
        private int? _dayOfBirth;
        private string _gender;
        private string _maritalStatus;
        private string _relationship;
        private string _driverStatus;
        private string _licenseState;
        private string _licenseNumber;
        private string _licenseStatus;
        private string _emailAddress;
        private string _phoneNumber;
        private bool _isGoodStudent;
        private bool _studentIsAway;
        private bool _hadMatureDriverCourse;
        /// <summary>
        /// Holds DateTime.MinValue until set, and SubmitAsync copies it into the request as it
        /// stands.
        /// </summary>
        private DateTime _matureDriverCourseDate;
        private bool _hasAccidentViolations;
        private bool _isSafetyResponsibilityRequired;
        private bool? _worksFromHome;
        private bool _isMilitaryOrEMS;
        private bool _lockFields;
      
        /// <summary>
        /// The Required attributes take their message from the named Strings resource rather than
        /// from a literal.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_FirstNameRequired), ErrorMessageResourceType = typeof(Strings))]
        public string FirstName
        {
            get => _firstName;
            set
            {
                // SetProperty returns whether the value changed, and only then does
                // ValidateProperty run, so assigning the same name again raises no new validation.
                if (SetProperty(ref _firstName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// Middle name and suffix carry no attributes, yet they still call ValidateProperty on
        /// change like the other fields.
        /// </summary>
        public string MiddleName
        {
            get => _middleName;
            set
            {
                if (SetProperty(ref _middleName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_LastNameRequired), ErrorMessageResourceType = typeof(Strings))]
        public string LastName
        {
            get => _lastName;
            set
            {
                if (SetProperty(ref _lastName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        public string Suffix
        {
            get => _suffix;
            set
            {
                if (SetProperty(ref _suffix, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_DateOfBirthRequired), ErrorMessageResourceType = typeof(Strings))]
        public DateTime? DateOfBirth
        {
            get {
                // A date is built only when all three parts are present and none is 0, so a month
                // of 5 with a day of 0 reads as null.
                if (_yearOfBirth.HasValue && _monthOfBirth.HasValue && _dayOfBirth.HasValue 
                    && _yearOfBirth != 0 && _monthOfBirth != 0 && _dayOfBirth != 0)
                {
                    // Parts that do not form a real date, such as month 2 with day 30, read as null.
                    if (_yearOfBirth.Value < 1 || _yearOfBirth.Value > 9999
                        || _monthOfBirth.Value < 1 || _monthOfBirth.Value > 12
                        || _dayOfBirth.Value < 1
                        || _dayOfBirth.Value > DateTime.DaysInMonth(_yearOfBirth.Value, _monthOfBirth.Value))
                    {
                        // The range checks run first and || stops at the first failure, so
                        // DaysInMonth only sees a year in 1–9999 and a month in 1–12, where it
                        // cannot throw. Month 4 with day 31 fails because DaysInMonth returns 30.
                        return null;
                    }
                    // Every part is in range here, so the DateTime constructor cannot throw.
                    return new DateTime(_yearOfBirth.Value, _monthOfBirth.Value, _dayOfBirth.Value);
                }
                return null;
            }
            set
            {
                // A null assignment is ignored and the stored parts stay as they were, so
                // DateOfBirth cannot be cleared through this setter.
                if (value.HasValue)
                {
                    // Every part is stored; validation runs if any part changed.
                    bool changed = SetProperty(ref _yearOfBirth, value.Value.Year)
                        | SetProperty(ref _monthOfBirth, value.Value.Month)
                        | SetProperty(ref _dayOfBirth, value.Value.Day);
                    // The changed flag comes from single | operators, which evaluate all three
                    // SetProperty calls; with || a changed year would skip storing the month and
                    // day.
                    if (changed)
                    {
                        // The whole new date is passed to ValidateProperty, not the single part
                        // that changed.
                        ValidateProperty(value);
                    }
                }
            }
        }

        public int? YearOfBirth
        {
            get => _yearOfBirth;
            set
            {
                // Unlike MonthOfBirth and DayOfBirth, a change of year is stored without a
                // ValidateProperty call.
                SetProperty(ref _yearOfBirth, value);
            }
        }

        public int? MonthOfBirth
        {
            get => _monthOfBirth;
            set
            {
                if (SetProperty(ref _monthOfBirth, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        public int? DayOfBirth
        {
            get => _dayOfBirth;
            set
            {
                if (SetProperty(ref _dayOfBirth, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_GenderRequired), ErrorMessageResourceType = typeof(Strings))]
        public string Gender
        {
            get => _gender;
            set
            {
                if (SetProperty(ref _gender, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_MaritalStatusRequired), ErrorMessageResourceType = typeof(Strings))]
        public string MaritalStatus
        {
            get => _maritalStatus;
            set
            {
                if (SetProperty(ref _maritalStatus, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        /// <summary>
        /// Besides Required, InvalidCombination is given the value "Spouse", the property name
        /// MaritalStatus and the value "S", and it has its own resource message for the pair.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_RelationshipRequired), ErrorMessageResourceType = typeof(Strings))]
        [InvalidCombination("Spouse", "MaritalStatus", "S", ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_RelationshipInvalidCombination), ErrorMessageResourceType = typeof(Strings))]
        public string Relationship
        {
            get => _relationship;
            set
            {
                if (SetProperty(ref _relationship, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_DriverStatusRequired), ErrorMessageResourceType = typeof(Strings))]
        public string DriverStatus
        {
            get => _driverStatus;
            set
            {
                if (SetProperty(ref _driverStatus, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_LicenseStateRequired), ErrorMessageResourceType = typeof(Strings))]
        public string LicenseState
        {
            get => _licenseState;
            set
            {
                if (SetProperty(ref _licenseState, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_LicenseNumberRequired), ErrorMessageResourceType = typeof(Strings))]
        public string LicenseNumber
        {
            get => _licenseNumber;
            set
            {
                if (SetProperty(ref _licenseNumber, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_LicenseStatusRequired), ErrorMessageResourceType = typeof(Strings))]
        public string LicenseStatus
        {
            get => _licenseStatus;
            set
            {
                if (SetProperty(ref _licenseStatus, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// Email has no Required attribute, only EmailValidation, and SubmitAsync copies it only
        /// when it is non-empty.
        /// </summary>
        [EmailValidation(ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_EmailAddressValid), ErrorMessageResourceType = typeof(Strings))]
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (SetProperty(ref _emailAddress, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// DuplicateValue names "ExternalListProvider", and AddDriverViewModel.InitializeAsync
        /// fills externalListProvider.list with the policy's phone numbers. Unlike the other
        /// attributes here it names no resource message.
        /// </summary>
        [DuplicateValue("ExternalListProvider")]
        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                if (SetProperty(ref _phoneNumber, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        public bool IsGoodStudent
        {
            // The stored flag survives a status change. Set it true and switch DriverStatus away
            // from "Rated Driver", and it reads false; switch back and it reads true again. The
            // comparison is exact and case-sensitive.
            get => DriverStatus == "Rated Driver" && _isGoodStudent;
            set
            {
                if (SetProperty(ref _isGoodStudent, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        public bool StudentIsAway 
        {
            // Masked by the same exact "Rated Driver" check as IsGoodStudent.
            get => DriverStatus == "Rated Driver" && _studentIsAway; 
            set
            {
                if (SetProperty(ref _studentIsAway, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        public bool HadMatureDriverCourse
        {
            get => _hadMatureDriverCourse;
            set
            {
                if (SetProperty(ref _hadMatureDriverCourse, value))
                {
                    ValidateProperty(value);
                }
            }
        }
        public DateTime MatureDriverCourseDate
        {
            get => _matureDriverCourseDate;
            set
            {
                if (SetProperty(ref _matureDriverCourseDate, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        public bool HasAccidentViolations
        {
            get => _hasAccidentViolations;
            set
            {
                if (SetProperty(ref _hasAccidentViolations, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        public bool IsSafetyResponsibilityRequired
        {
            get => _isSafetyResponsibilityRequired;
            set
            {
                if (SetProperty(ref _isSafetyResponsibilityRequired, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// RequiredForPolicy is given "ProductVersion:RAD5", the only product version for which
        /// AddDriverViewModel shows this question. SubmitAsync reads WorksFromHome.Value, so it
        /// must hold a value by the time the request is built.
        /// </summary>
        [RequiredForPolicy(new[] { "ProductVersion:RAD5" }, ErrorMessageResourceName = nameof(Strings.Validation_AddDriverRequestModel_WorksFromHomeRequired), ErrorMessageResourceType = typeof(Strings))]
        public bool? WorksFromHome
        {
            get => _worksFromHome;
            set
            {
                if (SetProperty(ref _worksFromHome, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        public bool IsMilitaryOrEMS 
        {
            get => _isMilitaryOrEMS;
            set
            {
                if (SetProperty(ref _isMilitaryOrEMS, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// LockFields goes through the same change-and-validate path as the data fields, although
        /// it carries no attribute.
        /// </summary>
        public bool LockFields
        {
            get => _lockFields;
            set
            {
                if (SetProperty(ref _lockFields, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// These two are auto-properties: assigning them raises no change notification and runs no
        /// validation, and DriverIncidents starts as null.
        /// </summary>
        public List<DriverViolation> DriverIncidents { get; set; }
        public bool? NewIncidentReported { get; set; }


    }


    /// <summary>
    /// Plain data for one incident, with no change tracking or validation.
    /// </summary>
    public class DriverViolation
    {
        public string Category { get; set; }
        public string Code { get; set; }
        public DateTime Date { get; set; }

    }
}
