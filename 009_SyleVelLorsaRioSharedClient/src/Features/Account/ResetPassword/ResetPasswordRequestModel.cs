/*
 * Holds the fields of a password-reset form, checks each one through data-annotation attributes as
 * it is set, and converts the result into a ResetPasswordRequest for the service layer. The policy
 * type decides both which conditional rules apply and which fields ToBusinessEntity copies. Birth
 * date is stored as three nullable parts that DateOfBirth assembles on read and splits on write.
 * The password is checked against complexity rules built in the constructor. Callers fill the
 * properties first and call ToBusinessEntity last, and for non-CV types the date parts must be
 * complete by then, since the conversion reads DateOfBirth.Value.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using System.Text.Json.Serialization;
using SyleVel.LorsaRio.Models.BusinessEntity.Account;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Core.Models;
using SyleVel.LorsaRio.Shared.Client.Resources;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword
{
    /// <summary>
    /// Form model for password reset. Each setter validates its own field only when the value
    /// actually changes. PPA and HO policy types need last name and date of birth, while
    /// CV needs business name and zip code.
    /// </summary>
    public class ResetPasswordRequestModel : ValidatableObject
    {
        private string _policyNumber;
        /// <summary>
        /// Starting at PPA means a new model takes the personal branch of ToBusinessEntity, which
        /// reads last name and date of birth, until the type is changed.
        /// </summary>
        private PolicyTypeEnum _policyType = PolicyTypeEnum.PPA;
        private string _password;
        private string _confirmPassword;
        private string _lastName;
        /// <summary>
        /// The three birth parts are the only storage for the date; DateOfBirth has no field of its
        /// own and is rebuilt from these on every read.
        /// </summary>
        private int? _yearOfBirth;
        private int? _monthOfBirth;
        private int? _dayOfBirth;
        private string _businessName;
        private string _zipCode;
        private bool _acceptTerms;
        private string _username;

        public ResetPasswordRequestModel()
        {
            // Each rule is a lambda that reads Password when it is invoked, not when it is built,
            // so it always judges the current password; with a null or empty password every rule
            // returns false. Example: "Password1" has 9 characters, so it fails only the length
            // rule; the digit 1 satisfies the last rule because char.IsLetter is false for digits,
            // symbols and spaces alike.
            PasswordComplexity = new ObservableCollection<ComplexityValidation>
            {
                new ComplexityValidation
                {
                    // Both bounds are inclusive: 12 and 16 characters pass, 11 and 17 fail.
                    Description = "12-16 characters",
                    Validator = () => !string.IsNullOrEmpty(Password) && Password.Length >= 12 && Password.Length <= 16
                },
                new ComplexityValidation
                {
                    Description = "At least 1 uppercase letter",
                    Validator = () => !string.IsNullOrEmpty(Password) && Password.Any(c => char.IsUpper(c))
                },
                new ComplexityValidation
                {
                    Description = "At least 1 lowercase letter",
                    Validator = () => !string.IsNullOrEmpty(Password) && Password.Any(c => char.IsLower(c))
                },
                new ComplexityValidation
                {
                    Description = "At least 1 number or special character",
                    Validator = () => !string.IsNullOrEmpty(Password) && Password.Any(c => !char.IsLetter(c))
                }
            };
        }

        /// <summary>
        /// MinLength 10 is checked on the untrimmed text, while ToBusinessEntity trims before
        /// sending, so leading or trailing spaces count toward the minimum here.
        /// </summary>
        [Required(
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_PolicyNumberRequired),
            ErrorMessageResourceType = typeof(Strings))]
        [MinLength(
            10,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_PolicyNumberLength),
            ErrorMessageResourceType = typeof(Strings))]
        public string PolicyNumber
        {
            get
            {
                return _policyNumber;
            }

            set
            {
                if (SetProperty(ref _policyNumber, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// JsonIgnore keeps the type out of System.Text.Json output, yet it still drives the
        /// RequiredIf rules and the branch in ToBusinessEntity.
        /// </summary>
        [JsonIgnore]
        public PolicyTypeEnum PolicyType
        {
            get
            {
                return _policyType;
            }

            set
            {
                if (SetProperty(ref _policyType, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_PasswordRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string Password
        {
            get
            {
                return _password;
            }
            set
            {
                if (SetProperty(ref _password, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// The attribute sits on the rule list rather than on Password, and the list has a public
        /// setter, so assigning a new collection replaces the whole rule set.
        /// </summary>
        [SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations.ComplexityValidation(
            true,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_PasswordComplexity),
            ErrorMessageResourceType = typeof(Strings))]
        public ObservableCollection<ComplexityValidation> PasswordComplexity { get; set; }

        [Required(
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_ConfirmPasswordRequired),
            ErrorMessageResourceType = typeof(Strings))]
        [CompareProperty(
            nameof(Password),
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_ConfirmPasswordCompareProperty),
            ErrorMessageResourceType = typeof(Strings))]
        public string ConfirmPassword
        {
            get
            {
                return _confirmPassword;
            }

            set
            {
                if (SetProperty(ref _confirmPassword, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// Two RequiredIf attributes cover both PPA and HO; removing either drops the
        /// last-name requirement for that type.
        /// </summary>
        [SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations.RequiredIf(
            nameof(PolicyType),
            PolicyTypeEnum.PPA,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_LastNameRequired),
            ErrorMessageResourceType = typeof(Strings))]

        [SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations.RequiredIf(
            nameof(PolicyType),
            PolicyTypeEnum.HO,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_LastNameRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string LastName
        {
            get
            {
                return _lastName;
            }

            set
            {
                if (SetProperty(ref _lastName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations.RequiredIf(
            nameof(PolicyType),
            PolicyTypeEnum.PPA,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_DateOfBirthRequired),
            ErrorMessageResourceType = typeof(Strings))]

        [SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations.RequiredIf(
            nameof(PolicyType),
            PolicyTypeEnum.HO,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_DateOfBirthRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public DateTime? DateOfBirth
        {
            // Only the day is checked against its month; the month must already be 1–12 and the
            // year 1–9999, or DaysInMonth throws ArgumentOutOfRangeException instead of the getter
            // returning null.
            get
            {
                // A date exists only when all three parts are set. An impossible combination such
                // as month 2 and day 30 gives no date.
                if (_yearOfBirth.HasValue && _monthOfBirth.HasValue && _dayOfBirth.HasValue
                    && _dayOfBirth.Value <= DateTime.DaysInMonth(_yearOfBirth.Value, _monthOfBirth.Value))
                {
                    return new DateTime(_yearOfBirth.Value, _monthOfBirth.Value, _dayOfBirth.Value);
                }

                return null;
            }

            // A null value is ignored and the three parts keep what they held, so a date can only
            // be cleared through the part properties.
            set
            {
                if (value.HasValue)
                {
                    // Each SetProperty result is kept in its own variable so all three assignments
                    // run; chaining them with || would stop at the first change and leave the
                    // later parts stale. Validation then runs once for the whole date.
                    var yearChanged = SetProperty(ref _yearOfBirth, value.Value.Year);
                    var monthChanged = SetProperty(ref _monthOfBirth, value.Value.Month);
                    var dayChanged = SetProperty(ref _dayOfBirth, value.Value.Day);
                    if (yearChanged || monthChanged || dayChanged)
                    {
                        ValidateProperty(value);
                    }
                }
            }
        }

        /// <summary>
        /// Parts can be set one at a time to build a date; for example year 1990 and month 2 alone
        /// leave DateOfBirth null until a day is also set.
        /// </summary>
        public int? YearOfBirth
        {
            get
            {
                return _yearOfBirth;
            }

            set
            {
                SetProperty(ref _yearOfBirth, value);
            }
        }

        public int? MonthOfBirth
        {
            get
            {
                return _monthOfBirth;
            }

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
            get
            {
                return _dayOfBirth;
            }

            set
            {
                if (SetProperty(ref _dayOfBirth, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations.RequiredIf(
            nameof(PolicyType),
            PolicyTypeEnum.CV,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_BusinessNameRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string BusinessName
        {
            get
            {
                return _businessName;
            }

            set
            {
                if (SetProperty(ref _businessName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations.RequiredIf(
            nameof(PolicyType),
            PolicyTypeEnum.CV,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_ZipCodeRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string ZipCode
        {
            get
            {
                return _zipCode;
            }

            set
            {
                if (SetProperty(ref _zipCode, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// The field starts false, and the attribute is given true as the value it requires.
        /// </summary>
        [BooleanRequired(
            true,
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_AcceptTermsRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public bool AcceptTerms
        {
            get
            {
                return _acceptTerms;
            }

            set
            {
                if (SetProperty(ref _acceptTerms, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// Copies the form into the request entity, trimming each string; the ?. operator keeps a
        /// null field null instead of throwing. PolicyNumber, NewPassword and UserName go into
        /// every request, then the policy type picks the business or the personal fields and leaves
        /// the other pair unassigned. Trimming happens only here, after validation has already run
        /// on the untrimmed values.
        /// </summary>
        public ResetPasswordRequest ToBusinessEntity()
        {
            var model = new ResetPasswordRequest
            {
                PolicyNumber = PolicyNumber?.Trim(),
                NewPassword = Password?.Trim(),
                UserName =UserName?.Trim()
            };

            // Any type other than CV, including HO, takes the personal branch.
            if (PolicyType == PolicyTypeEnum.CV)
            {
                // A CV request carries no date of birth or last name, even if those fields were
                // filled before the type was switched.
                model.BusinessName = BusinessName?.Trim();
                model.ZipCode = ZipCode?.Trim();
            }
            else
            {
                // DateOfBirth.Value throws if any of the year, month or day is missing. The
                // invariant culture is passed, so the separator is always a slash; a date of
                // 5 March 1990 gives "03/05/1990".
                model.DOB = DateOfBirth.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                model.LastName = LastName?.Trim();
            }

            return model;
        }

        /// <summary>
        /// Required like PolicyNumber and, whatever the policy type, sent trimmed in the request.
        /// </summary>
        [Required(
            ErrorMessageResourceName = nameof(Strings.Validation_ResetPasswordRequestModel_UserNameRequired),
            ErrorMessageResourceType = typeof(Strings))]
        public string UserName
        {
            get
            {
                return _username;
            }

            set
            {
                if (SetProperty(ref _username, value))
                {
                    ValidateProperty(value);
                }
            }
        }
    }
}
