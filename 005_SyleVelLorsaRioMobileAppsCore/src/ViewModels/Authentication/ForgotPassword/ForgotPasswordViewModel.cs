/*
 * Runs a two-branch forgot-password form. Typing a 10-character policy number starts a background
 * policy-type lookup that sets IsCVPolicy, and that flag decides which fields the reset command
 * checks: business name and zip code for CV, or last name and birth date otherwise. The command
 * validates those fields, asks the shared register view model to check the details against the
 * backend, and asks the reset-password service whether the policy has several accounts. With
 * several accounts it pushes ForgotPasswordViewModel_UserId with a RegisterRequestModel; otherwise
 * it pushes NewPasswordViewModel with a ResetPasswordRequestModel. Init must run before the
 * command, because validation rules are attached there.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Reactive;
using System.Threading.Tasks;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.NewPassword;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;
using SyleVel.LorsaRio.Shared.Client.Features.Account.ResetPassword;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Maui;
using System.Net.Http.Headers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.ForgotPassword
{
    public class ForgotPasswordViewModel : BaseViewModel
    {
        private readonly IRegisterViewModel _registerVM;
        private readonly IResetPasswordService _resetPasswordService;
        private readonly IFeatureChecker _featureManager;
        private readonly IPolicyTypeService _policyTypeService;
        /// <summary>
        /// Raw text bound to the policy number entry; its setter copies each change into
        /// PolicyNumber.Item1.Value, so validation and the request models read the typed text from
        /// there.
        /// </summary>
        private string _PolicyNumberInput;
        private ValidatablePair<string> _policyNumber;
        private ReactiveCommand<Unit, Unit> _resetPasswordButtonText;
        /// <summary>
        /// Set by AreFieldsValid only when the birth date passes validation, then read by
        /// RegularPolicyFlow and PerformNavigation; until then it holds default(DateTime).
        /// </summary>
        private DateTime _dob;
        private List<string> _messages;
        private bool _isBusy;
        private bool _isCVPolicy;
        /// <summary>
        /// Counter for policy-type lookups. Each lookup takes the next id, and only the lookup
        /// whose id is still current may change IsCVPolicy or clear IsBusy. Example: input A starts
        /// lookup 1 and input B starts lookup 2; if A's answer arrives last, 1 != 2, so it is
        /// dropped.
        /// </summary>
        private int _policyTypeRequestId;
        private ValidatablePair<string> _businessEntry;
        private ValidatablePair<string> _zipCode;
        private ValidatablePair<string> _lastName;
        private ValidatablePair<string> _birthDate;
        private ValidatablePair<string> _userId;

        public string PolicyNumberInput
        {
            get => _PolicyNumberInput;
            set
            {
                if (string.Equals(_PolicyNumberInput, value))
                {
                    return;
                }
                _PolicyNumberInput = value;
                // The copy into PolicyNumber must come before the lookup, so the pair already
                // holds the text the lookup is based on.
                this.RaisePropertyChanged(nameof(PolicyNumberInput));
                // update backing property
                PolicyNumber.Item1.Value = value;
                // Input of any length other than 10 starts no lookup and leaves IsCVPolicy at its
                // last value.
                ValidatePolicyType(value);
            }
        }

        [Reactive]
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value)
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _isBusy, value);
                this.RaisePropertyChanged(nameof(IsBusy));
            }
        }

        [Reactive]
        public bool IsCVPolicy
        {
            get => _isCVPolicy;
            set
            {
                if (_isCVPolicy == value)
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _isCVPolicy, value);
                this.RaisePropertyChanged(nameof(IsCVPolicy));
            }
        }

        [Reactive]
        public ValidatablePair<string> BusinessEntry
        {
            get => _businessEntry;
            set
            {
                if (Equals(_businessEntry, value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _businessEntry, value);
                this.RaisePropertyChanged(nameof(BusinessEntry));
            }
        }

        [Reactive]
        public ValidatablePair<string> ZipCode
        {
            get => _zipCode;
            set
            {
                if (Equals(_zipCode, value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _zipCode, value);
                this.RaisePropertyChanged(nameof(ZipCode));
            }
        }

        public ValidatablePair<string> PolicyNumber
        {
            get => _policyNumber;
            set
            {
                if (Equals(_policyNumber, value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _policyNumber, value);
                this.RaisePropertyChanged(nameof(PolicyNumber));
            }
        }

        [Reactive]
        public ValidatablePair<string> LastName
        {
            get => _lastName;
            set
            {
                if (Equals(_lastName, value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _lastName, value);
                this.RaisePropertyChanged(nameof(LastName));
            }
        }

        [Reactive]
        public ValidatablePair<string> BirthDate
        {
            get => _birthDate;
            set
            {
                if (Equals(_birthDate, value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _birthDate, value);
                this.RaisePropertyChanged(nameof(BirthDate));
            }
        }

        [Reactive]
        public ValidatablePair<string> UserId
        {
            get => _userId;
            set
            {
                if (Equals(_userId, value))
                {
                    return;
                }
                this.RaiseAndSetIfChanged(ref _userId, value);
                this.RaisePropertyChanged(nameof(UserId));
            }
        }

        public ReactiveCommand<Unit, Unit> ResetPasswordCommand
        {
            get => _resetPasswordButtonText;
            set
            {
                if (Equals(_resetPasswordButtonText, value))
                {
                    return;
                }
                _resetPasswordButtonText = value;
                this.RaisePropertyChanged(nameof(ResetPasswordCommand));
            }
        }

        /// <summary>
        /// The setter skips notification when given the same instance, so callers assign a fresh
        /// list (ToList) to make HasMessages and Messages refresh.
        /// </summary>
        public List<string> Messages
        {
            get => _messages;
            set
            {
                if (Equals(_messages, value))
                {
                    return;
                }

                _messages = value;
                this.RaisePropertyChanged(nameof(HasMessages));
                this.RaisePropertyChanged(nameof(Messages));
            }
        }

        /// <summary>
        /// Requires Messages to be non-null; it is seeded with an empty list in the constructor.
        /// </summary>
        public bool HasMessages => Messages.Count > 0;

        public ForgotPasswordViewModel(
            IRegisterViewModel reg,
            IResetPasswordService pass,
            IFeatureChecker f,
            IPolicyTypeService pt,
            ILoggingService l,
            IEssentialsWrapper essentials,
            IPopUpHelper p,
            INavigationService n,
            IMessagingCenterWrapper m,
            IConnectivityChecks c) : base(l, essentials, p, n, m, c)
        {
            // Every pair is created here, before Init adds its rules. The PolicyNumber pair must
            // exist before PolicyNumberInput is first set, because that setter writes into it.
            _PolicyNumberInput = string.Empty;
            BusinessEntry = new ValidatablePair<string>();
            ZipCode = new ValidatablePair<string>();
            _policyNumber = new ValidatablePair<string>();
            LastName = new ValidatablePair<string>();
            BirthDate = new ValidatablePair<string>();
            UserId = new ValidatablePair<string>();
            _messages = new List<string>();
            UseGenericHeader = true;
            _registerVM = reg;
            _resetPasswordService = pass;
            _featureManager = f;
            _policyTypeService = pt;

            // ReactiveCommand reports CanExecute false while Validate is still running, so a
            // second tap cannot start an overlapping reset.
            ResetPasswordCommand = ReactiveCommand.CreateFromTask(Validate);
        }

        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            IsBackButtonVisible = true;
            // Rules are attached here rather than in the constructor, so a field validated before
            // Init has no rules to fail.
            AddValidationRules();
        }

        public void AddValidationRules()
        {
            PolicyNumber.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppResources.FieldRequired
            });

            UserId.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppResources.FieldRequired
            });

            LastName.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppResources.LastNameRequired
            });

            BirthDate.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppResources.BirthDateRequired
            });

            // Requires exactly 10 characters, e.g. "01/02/1990". AreFieldsValid first reformats
            // any text it can parse, so "1/2/1990" becomes "01/02/1990" before this rule sees it.
            BirthDate.Item1.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "Format is MM/DD/YYYY.",
                MaximumLength = 10,
                MinimumLength = 10
            });

            BirthDate.Item1.Validations.Add(new HasValidBirthDateRule<string>
            {
                ValidationMessage = AppResources.BirthDateRequired
            });

            BusinessEntry.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = AppResources.FieldRequired
            });

            ZipCode.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please enter a valid billing zip code."
            });

            // Requires exactly 5 characters: "12345" passes, while "1234" and "12345-6789" fail.
            ZipCode.Item1.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "Please enter a valid billing zip code.",
                MaximumLength = 5,
                MinimumLength = 5

            });
        }

        private bool AreFieldsValid()
        {
            // Normalises any text the invariant culture can parse into MM/dd/yyyy, e.g. "1/2/1990"
            // becomes "01/02/1990". Text it cannot parse is left as typed, so the rules report it.
            if (!string.IsNullOrWhiteSpace(BirthDate.Item1.Value) && DateTime.TryParse(BirthDate.Item1.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var dt))
            {
                BirthDate.Item1.Value = dt.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            }

            // All three Validate calls run before they are combined, so every field shows its
            // error at once instead of stopping at the first failure.
            var lastNameValid = LastName.Validate();
            var birthdateValid = BirthDate.Validate();
            var policyNumberValid = PolicyNumber.Validate();

            if (birthdateValid)
            {
                // Parses the value that was just normalised, so _dob matches the text on screen.
                DateTime.TryParse(BirthDate.Item1.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out _dob);
            }
            else
            {
                // An invalid birth date shows the mismatch message on that field in place of the
                // rule's own message.
                BirthDate.Item1.ForceError(AppResources.MisMatchInformation);
            }

            return lastNameValid && birthdateValid && policyNumberValid;
        }

        public async Task Validate()
        {
            // Clears the backend messages from the previous attempt in place; new messages arrive
            // later as a freshly assigned list.
            Messages.Clear();

            // IsCVPolicy holds the result of the latest policy-type lookup that has finished, and
            // it is false until a lookup reports a CV policy.
            if (IsCVPolicy)
            {
                await CVSPolicyFlow(); 
            }
            else
            {
                await RegularPolicyFlow();
            }
        }

        private async Task RegularPolicyFlow()
        {
            if (!AreFieldsValid())
            {
                return;
            }

            // In this flow the multiple-accounts check comes before the registration check. A null
            // result counts as false and leads to the single-account path.
            var result = await _resetPasswordService.CheckForMultipleAccounts(PolicyNumber.Item1.Value);
            var checkForMultipleAccounts = result?.Value ?? false;

            if (checkForMultipleAccounts)
            {
                var isValid = await CheckRegistrationInfoIsValid();
                if (isValid)
                {
                    // The payload carries the trimmed policy number and last name plus the _dob
                    // parsed in AreFieldsValid; the user-id page later sends them back for
                    // validation.
                    await _navigationService.PushViewModel<ForgotPasswordViewModel_UserId>(new RegisterRequestModel
                    {
                        PolicyNumber = PolicyNumber.Item1.Value.Trim(),
                        LastName = EntryFormatHelper.UndoSmartPunctuation(LastName.Item1.Value?.Trim()),
                        DateOfBirth = _dob
                    });
                }
                else
                {
                    // On failure the register view model's messages are copied so the page can
                    // show them.
                    Messages = _registerVM.Messages.ToList();
                }
            }
            else
            {
                // Called with no username, so the reset request carries an empty UserName.
                await PerformNavigation();
            }
        }

        private async Task CVSPolicyFlow()
        {
            // Unlike the regular flow, the CV flow checks business name and zip code; last name
            // and birth date are not validated.
            if (!AreCVFieldsValid())
            {
                return;
            }

            // Call Register API to perform checks in the user account tables
            var validationResult = await CheckRegistrationInfoIsValid();
            if (!validationResult)
            {
                Messages = _registerVM.Messages.ToList();
                return;
            }

            // We execute the logic after the register validations
            // This call checks if we have multiple users in the User.AccountPolicy table
            var result = await _resetPasswordService.CheckForMultipleAccounts(PolicyNumber.Item1.Value);
            var checkForMultipleAccounts = result?.Value ?? false;

            if (checkForMultipleAccounts)
            {
                // The CV payloads carry business name and zip code instead of last name and birth
                // date, and they set PolicyType to CV.
                await _navigationService.PushViewModel<ForgotPasswordViewModel_UserId>(new RegisterRequestModel
                {
                    PolicyNumber = PolicyNumber.Item1.Value.Trim(),
                    BusinessName = EntryFormatHelper.UndoSmartPunctuation(BusinessEntry.Item1.Value.Trim()),
                    ZipCode = ZipCode.Item1.Value.Trim(),
                    PolicyType = PolicyTypeEnum.CV
                });
            }
            else
            {
                await _navigationService.PushViewModel<NewPasswordViewModel>(new ResetPasswordRequestModel
                {
                    PolicyNumber = PolicyNumber.Item1.Value.Trim(),
                    BusinessName = EntryFormatHelper.UndoSmartPunctuation(BusinessEntry.Item1.Value.Trim()),
                    ZipCode = ZipCode.Item1.Value.Trim(),
                    PolicyType = PolicyTypeEnum.CV
                });
            }
        }

        private void ValidatePolicyType(string policyNumber)
        {
            // Exactly 10 characters are required before a lookup is sent; any other length returns
            // at once.
            if (policyNumber.Length != 10)
                return;

            IsBusy = true;
            // The id is taken before the task starts so the task can later tell whether a newer
            // lookup has replaced it.
            var requestId = ++_policyTypeRequestId;

            // Fire-and-forget task. It starts on the calling thread, so property changes are raised
            // on the captured context; only the latest lookup updates the properties.
            _ = ((Func<Task>)(async () =>
            {
                try
                {
                    var isCVResult = await ValidCVPolicyAsync(policyNumber);
                    if (requestId != _policyTypeRequestId)
                    {
                        return;
                    }
                    if (isCVResult)
                    {
                        IsCVPolicy = true;
                    }
                    else
                    {
                        IsCVPolicy = false;
                    }
                }
                catch { /* swallow & keep UI responsive */ }
                finally { if (requestId == _policyTypeRequestId) IsBusy = false; } // reset IsBusy
            }))();
        }


        private async Task<bool> ValidCVPolicyAsync(string policyNum)
        {
            if (policyNum.Length != 10)
                return false;

            var isCvsPolicy = await _policyTypeService.GetPolicyTypeAsync(policyNum);
            // If the call fails, the && stops before Value is read, so a failed lookup simply
            // means "not CV".
            return isCvsPolicy.Successful && isCvsPolicy.Value.PolicyType == PolicyTypeEnum.CV;
        }

        private bool AreCVFieldsValid()
        {
            // Each Validate call runs, not short-circuited, so all three CV fields show their
            // errors together.
            bool policyNumberValid = PolicyNumber.Validate();
            bool businessEntryValid = BusinessEntry.Validate();
            bool zipCodeValid = ZipCode.Validate();
            return businessEntryValid && zipCodeValid && policyNumberValid;
        }

        /// <summary>
        /// Needs _dob to have been set by AreFieldsValid. Requests built here are marked PPA, and
        /// the username argument is passed through unchanged.
        /// </summary>
        public async Task PerformNavigation(string username = "")
        {
            var isValid = await CheckRegistrationInfoIsValid();
            if (isValid)
            {
                var requestModel = new ResetPasswordRequestModel
                {
                    PolicyNumber = PolicyNumber.Item1.Value.Trim(),
                    LastName = EntryFormatHelper.UndoSmartPunctuation(LastName.Item1.Value?.Trim()),
                    DateOfBirth = _dob,
                    UserName = username,
                    PolicyType = PolicyTypeEnum.PPA
                };
                await _navigationService.PushViewModel<NewPasswordViewModel>(requestModel);
            }
            else
            {
                Messages = _registerVM.Messages.ToList();
            }
        }

        private async Task<bool> CheckRegistrationInfoIsValid()
        {
            // Clears the register view model's busy flag before it is reused for this validation.
            _registerVM.IsBusy = false;
            if(IsCVPolicy)
            {
                // Values are sent untrimmed here, while the payloads pushed after validation trim
                // them.
                _registerVM.RequestModel = new RegisterRequestModel
                {
                    PolicyNumber = PolicyNumber.Item1.Value,
                    BusinessName = EntryFormatHelper.UndoSmartPunctuation(BusinessEntry.Item1.Value),
                    ZipCode = ZipCode.Item1.Value,
                    PolicyType = PolicyTypeEnum.CV
                };
            }
            else
            {
                // DateTime.Parse throws on text it cannot parse, so this branch relies on
                // AreFieldsValid having already validated and normalised the birth date.
                _registerVM.RequestModel = new RegisterRequestModel
                {
                    PolicyNumber = PolicyNumber.Item1.Value,
                    LastName = EntryFormatHelper.UndoSmartPunctuation(LastName.Item1.Value),
                    DateOfBirth = DateTime.Parse(BirthDate.Item1.Value, CultureInfo.InvariantCulture)
                };
            }

            // C360 is used only for the JALTARIX brand and only when its feature flag is on. The
            // flag is not checked for other brands.
            var useC360 = App.IsBrandJALTARIX && await _featureManager.IsEnabledAsync("UseC360WithJALTARIX");
            // Returns the register view model's verdict; on false, callers read that view model's
            // Messages.
            return await _registerVM.ValidateRegistrationInfoAsync(App.Settings.AppName.ToString(), useC360);
        }
    }
}
