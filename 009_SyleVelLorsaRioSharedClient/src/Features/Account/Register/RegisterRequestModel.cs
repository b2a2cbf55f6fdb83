/*
 * Holds the account registration form, validating each field as it changes and turning the input
 * into the request the Account API expects. Each property setter stores its value through
 * SetProperty and, when a change is reported, revalidates that value, except YearOfBirth, which
 * only stores it. The three date parts are stored separately, and DateOfBirth builds a date from
 * them. ToBusinessEntity trims the text fields and copies either the business fields or the
 * personal fields, depending on PolicyType. AsLoginRequestModel gives the entered credentials to a
 * login model.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Text.Json.Serialization;
using SyleVel.LorsaRio.Models.BusinessEntity.Registration;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel;
using SyleVel.LorsaRio.Shared.Client.Core.ComponentModel.DataAnnotations;
using SyleVel.LorsaRio.Shared.Client.Core.Models;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Login;
using SyleVel.LorsaRio.Shared.Client.Resources;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Register
{
    /// <summary>
    /// Registration input with per-field validation. PolicyType decides which identity fields are
    /// required and sent: business name and zip for CV, last name and date of birth
    /// otherwise.
    /// </summary>
    public class RegisterRequestModel : ValidatableObject, IToBusinessEntity<RegistrationRequest>
    {
        /// <summary>
        /// Backing fields for the bindable properties. Only the setters below write them, and
        /// DateOfBirth writes the three date parts together.
        /// </summary>
        private string? _policyNumber;
        /// <summary>
        /// Starts at PPA, so last name and date of birth are required until the policy type is
        /// changed to CV.
        /// </summary>
        private PolicyTypeEnum _policyType = PolicyTypeEnum.PPA;
        private string? _userName;
        private string? _password;
        private string? _confirmPassword;
        private string? _lastName;
        private int? _yearOfBirth;
        private int? _monthOfBirth;
        private int? _dayOfBirth;
        private string? _businessName;
        private string? _zipCode;
        private bool _acceptTerms;

        public RegisterRequestModel()
        {
            // Each Validator reads UserName when it is called rather than when it is built, so the
            // list always checks the current value. For example, "ab12" passes the letter rule and
            // the letters-and-digits rule but fails the length rule. An empty or null UserName
            // fails all three.
            UserNameComplexity = new ObservableCollection<ComplexityValidation>()
            {
                new ComplexityValidation { Description = "At least 5 characters", Validator = () => !string.IsNullOrEmpty(UserName) && UserName.Length >= 5 },
                new ComplexityValidation { Description = "At least one letter (a-z)", Validator = () => !string.IsNullOrEmpty(UserName) && UserName.Any(c => char.IsLetter(c)) },
                new ComplexityValidation { Description = "Letters (a-z) and numbers (0-9) only", Validator = () => !string.IsNullOrEmpty(UserName) && UserName.All(c => char.IsLetterOrDigit(c)) },
            };

            // For example, "Summer2024!x" has 12 characters, an uppercase letter, lowercase
            // letters and non-letters, so it passes all four rules. Any character that is not a
            // letter meets the last rule, including digits, symbols and spaces. The length rule
            // accepts 12 to 16 characters inclusive.
            PasswordComplexity = new ObservableCollection<ComplexityValidation>()
            {
                new ComplexityValidation { Description = "12-16 characters", Validator = () => !string.IsNullOrEmpty(Password) && Password.Length >= 12 && Password.Length <= 16 },
                new ComplexityValidation { Description = "At least 1 uppercase letter", Validator = () => !string.IsNullOrEmpty(Password) && Password.Any(c => char.IsUpper(c)) },
                new ComplexityValidation { Description = "At least 1 lowercase letter", Validator = () => !string.IsNullOrEmpty(Password) && Password.Any(c => char.IsLower(c)) },
                new ComplexityValidation { Description = "At least 1 number or special character", Validator = () => !string.IsNullOrEmpty(Password) && Password.Any(c => !char.IsLetter(c)) },
            };
        }

        /// <summary>
        /// Sets a minimum of 10 characters and no maximum. The reset view model looks up the policy
        /// type only when the number is exactly 10 characters long.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_PolicyNumberRequired), ErrorMessageResourceType = typeof(Strings))]
        [MinLength(10, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_PolicyNumberLength), ErrorMessageResourceType = typeof(Strings))]
        public string? PolicyNumber
        {
            get { return _policyNumber; }
            set
            {
                // Validation runs only when SetProperty reports a change, so assigning the same
                // value again does not revalidate. Every other setter except YearOfBirth follows
                // this pattern.
                if (SetProperty(ref _policyNumber, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// Left out of JSON. ToBusinessEntity uses it only to choose which identity fields to send.
        /// </summary>
        [JsonIgnore]
        public PolicyTypeEnum PolicyType
        {
            get { return _policyType; }
            set
            {
                if (SetProperty(ref _policyType, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_UserNameRequired), ErrorMessageResourceType = typeof(Strings))]
        public string? UserName
        {
            get { return _userName; }
            set
            {
                if (SetProperty(ref _userName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [ComplexityValidation(true, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_UserNameComplexity), ErrorMessageResourceType = typeof(Strings))]
        public ObservableCollection<ComplexityValidation> UserNameComplexity { get; set; }

        [Required(ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_PasswordRequired), ErrorMessageResourceType = typeof(Strings))]
        public string? Password
        {
            get { return _password; }
            set
            {
                if (SetProperty(ref _password, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [ComplexityValidation(true, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_PasswordComplexity), ErrorMessageResourceType = typeof(Strings))]
        public ObservableCollection<ComplexityValidation> PasswordComplexity { get; set; }

        /// <summary>
        /// The other property is named by a string, so renaming Password also requires changing
        /// this argument.
        /// </summary>
        [Required(ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_ConfirmPasswordRequired), ErrorMessageResourceType = typeof(Strings))]
        [CompareProperty("Password", ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_ConfirmPasswordCompareProperty), ErrorMessageResourceType = typeof(Strings))]
        public string? ConfirmPassword
        {
            get { return _confirmPassword; }
            set
            {
                if (SetProperty(ref _confirmPassword, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// The two attributes together make the field required for PPA and HO. For any other type,
        /// including CV, it is optional.
        /// </summary>
        [RequiredIf(nameof(PolicyType), PolicyTypeEnum.PPA, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_LastNameRequired), ErrorMessageResourceType = typeof(Strings))]
        [RequiredIf(nameof(PolicyType), PolicyTypeEnum.HO, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_LastNameRequired), ErrorMessageResourceType = typeof(Strings))]
        public string? LastName
        {
            get { return _lastName; }
            set
            {
                if (SetProperty(ref _lastName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [RequiredIf(nameof(PolicyType), PolicyTypeEnum.PPA, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_DateOfBirthRequired), ErrorMessageResourceType = typeof(Strings))]
        [RequiredIf(nameof(PolicyType), PolicyTypeEnum.HO, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_DateOfBirthRequired), ErrorMessageResourceType = typeof(Strings))]
        public DateTime? DateOfBirth
        {
            // A date exists only when all three parts are set. An impossible combination such as
            // month 2, day 30 gives no date.
            get
            {
                if (_yearOfBirth != null && _monthOfBirth != null && _dayOfBirth != null
                    && _dayOfBirth.Value <= DateTime.DaysInMonth(_yearOfBirth.Value, _monthOfBirth.Value))
                {
                    return new DateTime(_yearOfBirth.Value, _monthOfBirth.Value, _dayOfBirth.Value);
                }
                return null;
            }
            set
            {
                // Assigning null leaves all three parts unchanged, so this property cannot clear a
                // date that is already stored.
                if (value != null)
                {
                    // The non-short-circuit | makes all three SetProperty calls run. With ||, a
                    // changed year would stop the month and day from being stored. For example,
                    // going from 1990-05-01 to 1991-06-02 must update all three parts.
                    if (SetProperty(ref _yearOfBirth, value.Value.Year) |
                        SetProperty(ref _monthOfBirth, value.Value.Month) |
                        SetProperty(ref _dayOfBirth, value.Value.Day))
                    {
                        ValidateProperty(value);
                    }
                }
            }
        }

        /// <summary>
        /// The part properties let a form set the year, month and day one at a time, and
        /// DateOfBirth yields a date only once all three form a real date.
        /// </summary>
        public int? YearOfBirth
        {
            get { return _yearOfBirth; }
            set
            {
                SetProperty(ref _yearOfBirth, value);
            }
        }

        public int? MonthOfBirth
        {
            get { return _monthOfBirth; }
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
            get { return _dayOfBirth; }
            set
            {
                if (SetProperty(ref _dayOfBirth, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        /// <summary>
        /// Required only when PolicyType is CV, the same case in which ToBusinessEntity sends it.
        /// </summary>
        [RequiredIf(nameof(PolicyType), PolicyTypeEnum.CV, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_BusinessNameRequired), ErrorMessageResourceType = typeof(Strings))]
        public string? BusinessName
        {
            get { return _businessName; }
            set
            {
                if (SetProperty(ref _businessName, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [RequiredIf(nameof(PolicyType), PolicyTypeEnum.CV, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_ZipCodeRequired), ErrorMessageResourceType = typeof(Strings))]
        public string? ZipCode
        {
            get { return _zipCode; }
            set
            {
                if (SetProperty(ref _zipCode, value))
                {
                    ValidateProperty(value);
                }
            }
        }

        [BooleanRequired(true, ErrorMessageResourceName = nameof(Strings.Validation_RegisterRequestModel_AcceptTermsRequired), ErrorMessageResourceType = typeof(Strings))]
        public bool AcceptTerms
        {
            get { return _acceptTerms; }
            set
            {
                if (SetProperty(ref _acceptTerms, value))
                {
                    ValidateProperty(value);
                }                
            }
        }

        /// <summary>
        /// Trims the text fields, so an input of " AB12345678 " is sent as "AB12345678". The
        /// returned request carries only the fields for the current PolicyType.
        /// </summary>
        public RegistrationRequest ToBusinessEntity()
        {
            var requestBe = new RegistrationRequest()
            {
                PolicyNumber = PolicyNumber?.Trim(),
                UserName = UserName?.Trim(),
                Password = Password?.Trim()
            };
            // Fields for the other policy type are not copied and keep whatever defaults
            // RegistrationRequest gives them.
            if (PolicyType == PolicyTypeEnum.CV)
            {
                requestBe.BusinessName = BusinessName?.Trim();
                requestBe.ZipCode = ZipCode?.Trim();
            }
            else
            {
                // Throws if no complete date is set. The RequiredIf rules are what normally
                // guarantee a date here. The date is sent as text, for example 1990-05-01 becomes
                // "05/01/1990"; the invariant culture keeps the slash separator.
                requestBe.DOB = DateOfBirth!.Value.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
                requestBe.LastName = LastName?.Trim();
            }

            return requestBe;
        }

        /// <summary>
        /// Copies UserName and Password exactly as entered, without the trimming that
        /// ToBusinessEntity applies.
        /// </summary>
        public LoginRequestModel AsLoginRequestModel()
        {
            return new LoginRequestModel()
            {
                UserName = this.UserName,
                Password = this.Password
            };
        }
    }
}
