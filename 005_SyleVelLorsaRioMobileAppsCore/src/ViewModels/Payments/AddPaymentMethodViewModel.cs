/*
 * Drives the screen where a user enters a new card or bank account for a payment. The constructor
 * builds the field objects and commands, Init attaches the field rules, and ViewIsAppearing loads
 * the bank-account flag and the saved methods. AreFieldsValid runs the rules for the chosen mode,
 * either card or bank account. It is also read through AreAllFieldsValid to enable AddCommand.
 * AddPaymentMethod builds a PaymentMethodModel and routes that model's own validation errors back
 * onto the matching fields, or stores it in session payment state and moves on to
 * SubmitPaymentViewModel.
 */
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using Microsoft.Maui;
using System.Reactive;
using System.Reactive.Linq;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments
{
    public class AddPaymentMethodViewModel : PaymentBaseViewModel
    {
        /// <summary>
        /// Backing value for ShowBankAccount, which SetupUI loads from the session on each
        /// appearance.
        /// </summary>
        private bool _showBankAccount;

        [Reactive]
        public List<string>? AccountTypes { get; set; }

        [Reactive]
        public string? SelectedAccountType { get; set; }

        [Reactive]
        public bool SavePaymentMethodSelected { get; set; } = false;

        [Reactive]
        public bool SetAsDefaultPaymentMethodSelected { get; set; } = false;

        [Reactive]
        public bool BankAccountSelected { get; set; } = false;

        [Reactive]
        public bool CCSelected { get; set; } = false;

        /// <summary>
        /// Last model built by AddPaymentMethod; it is replaced on every attempt and is the object
        /// written into the session payment state.
        /// </summary>
        [Reactive]
        private PaymentMethodModel _paymentMethod { get; set; }

        private List<PaymentMethodModel>? _paymentMethods;

        /// <summary>
        /// Saved methods for the current policy, filled by SetupUI. Setting a different list also
        /// raises MaxSavedMethods, because that value is derived from this list.
        /// </summary>
        public List<PaymentMethodModel>? PaymentMethods
        {
            get => _paymentMethods;
            set
            {
                if (Equals(_paymentMethods, value))
                    return;
                _paymentMethods = value;
                this.RaisePropertyChanged(nameof(MaxSavedMethods));
                this.RaisePropertyChanged(nameof(PaymentMethods));
            }
        }

        /// <summary>
        /// True once two or more saved methods exist; with an empty list, as set in the
        /// constructor, it is false.
        /// </summary>
        public bool MaxSavedMethods => PaymentMethods.Count() >= 2;

        /// <summary>
        /// Each read runs AreFieldsValid, so reading it has side effects: it validates the fields
        /// of the current mode and strips whitespace from CardNumber.Value.
        /// </summary>
        public bool AreAllFieldsValid => AreFieldsValid();

        public bool ShowBankAccount
        {
            get => _showBankAccount;
            set
            {
                if (_showBankAccount == value)
                    return;
                _showBankAccount = value;
                this.RaisePropertyChanged(nameof(ShowBankAccount));
            }
        }


        private ValidatableObject<string> cardHoldername;
        /// <summary>
        /// Each field setter below raises AreAllFieldsValid before its own name. This is what makes
        /// the observable behind AddCommand's can-execute read the combined validity again when a
        /// field object is replaced.
        /// </summary>
        public ValidatableObject<string> CardHolderName
        {
            get => cardHoldername;
            set
            {
                if (Equals(cardHoldername, value))
                    return;
                cardHoldername = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(CardHolderName));
            }
        }

        private ValidatableObject<string> expirationDate;
        public ValidatableObject<string> ExpirationDate
        {
            get => expirationDate;
            set
            {
                if (Equals(expirationDate, value))
                    return;
                expirationDate = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(ExpirationDate));
            }
        }

        private ValidatableObject<string> cardNumber;
        public ValidatableObject<string> CardNumber
        {
            get => cardNumber;
            set
            {
                if (Equals(cardNumber, value))
                    return;
                cardNumber = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(CardNumber));
            }
        }

        private ValidatableObject<string> securityCode;
        public ValidatableObject<string> SecurityCode
        {
            get => securityCode;
            set
            {
                if (Equals(securityCode, value))
                    return;
                securityCode = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(SecurityCode));
            }
        }

        private ValidatableObject<string> zipCode;
        public ValidatableObject<string> ZipCode
        {
            get => zipCode;
            set
            {
                if (Equals(zipCode, value))
                    return;
                zipCode = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(ZipCode));
            }
        }

        private ValidatableObject<string> accountHolderName;
        public ValidatableObject<string> AccountHolderName
        {
            get => accountHolderName;
            set
            {
                if (Equals(accountHolderName, value))
                    return;
                accountHolderName = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(AccountHolderName));
            }
        }

        private ValidatableObject<string> bankName;
        public ValidatableObject<string> BankName
        {
            get => bankName;
            set
            {
                if (Equals(bankName, value))
                    return;
                bankName = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(BankName));
            }
        }

        private ValidatableObject<string> accountType;
        /// <summary>
        /// Unlike the other field setters, this one does not raise AreAllFieldsValid;
        /// AreFieldsValid does not check this field, and the bank branch reads SelectedAccountType
        /// instead.
        /// </summary>
        public ValidatableObject<string> AccountType
        {
            get => accountType;
            set
            {
                if (Equals(accountType, value))
                    return;
                accountType = value;
                this.RaisePropertyChanged(nameof(AccountType));
            }
        }

        private ValidatableObject<string> routingNumber;
        public ValidatableObject<string> RoutingNumber
        {
            get => routingNumber;
            set
            {
                if (Equals(routingNumber, value))
                    return;
                routingNumber = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(RoutingNumber));
            }
        }

        private ValidatablePair<string> accountNumber;
        /// <summary>
        /// Holds the account number and its confirmation: Item1 is the entered number and Item2 the
        /// repeated entry. A pair-level rule, added in AddValidationRules, compares the two.
        /// </summary>
        public ValidatablePair<string> AccountNumber
        {
            get => accountNumber;
            set
            {
                if (Equals(accountNumber, value))
                    return;
                accountNumber = value;
                this.RaisePropertyChanged(nameof(AreAllFieldsValid));
                this.RaisePropertyChanged(nameof(AccountNumber));
            }
        }

        private ReactiveCommand<Unit, Unit> addCommand;
        public ReactiveCommand<Unit, Unit> AddCommand
        {
            get => addCommand;
            set
            {
                if (Equals(addCommand, value))
                    return;
                addCommand = value;
                this.RaisePropertyChanged(nameof(AddCommand));
            }
        }

        private ReactiveCommand<Unit, Unit> cancelCommand;
        public ReactiveCommand<Unit, Unit> CancelCommand
        {
            get => cancelCommand;
            set
            {
                if (Equals(cancelCommand, value))
                    return;

                cancelCommand = value;
                this.RaisePropertyChanged(nameof(CancelCommand));
            }
        }

        public AddPaymentMethodViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
            IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            // Card mode is the default until SetupUI reads the session flag.
            CCSelected = true;
            _paymentMethod = new PaymentMethodModel();
            _paymentMethods = new List<PaymentMethodModel>();

            // The field objects must exist before the commands are created: subscribing to
            // AreAllFieldsValid reads it at once, and AreFieldsValid dereferences these fields.
            cardHoldername = new ValidatableObject<string>();
            expirationDate = new ValidatableObject<string>();
            cardNumber = new ValidatableObject<string>();
            securityCode = new ValidatableObject<string>();
            zipCode = new ValidatableObject<string>();
            accountHolderName = new ValidatableObject<string>();
            bankName = new ValidatableObject<string>();
            accountType = new ValidatableObject<string>();
            routingNumber = new ValidatableObject<string>();
            accountNumber = new ValidatablePair<string>();

            // WhenAnyValue emits the current value and then a new value on each PropertyChanged
            // for AreAllFieldsValid. AddCommand is enabled only while the latest emitted value is
            // true.
            var checkFields = this.WhenAnyValue(x => x.AreAllFieldsValid, (bool fieldsValid) => fieldsValid);

            CancelCommand = ReactiveCommand.Create(ExecuteCancelCommand);
            AddCommand = ReactiveCommand.CreateFromTask(AddPaymentMethod, checkFields);
        }

        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            // A blank or whitespace-only title falls back to the fixed default.
            Title = !string.IsNullOrWhiteSpace(initData.Title) ? initData.Title : "Make A Payment";
            // initData.Data is expected to be a PolicyModel. SetupUI later uses it for the
            // saved-methods lookup, and ProcessNavigationFlow passes it on to the next page.
            CurrentPolicy = (PolicyModel)initData.Data;
            // The field rules are attached only here, so the fields carry no checks until Init has
            // run.
            AddValidationRules();
        }

        public override async void ViewIsAppearing(object sender, EventArgs e)
        {
            base.ViewIsAppearing(sender, e);
            // Runs on every appearance, so the bank-account flag and the saved-method list are
            // reloaded each time the page is shown.
            await SetupUI();
        }

        private async Task SetupUI()
        {
            // Reads the flag stored in the session under this key. When it is false, bank-account
            // mode is forced off and card mode on, so the user cannot stay in a hidden mode.
            ShowBankAccount = await _stateManagerContainer.Session.GetAsync<bool>("ECheckPaymentCacheName");
            if (!ShowBankAccount)
            {
                BankAccountSelected = false;
                CCSelected = true;
            }
            // The account type choices are the Checking and Savings enum names, and the first one,
            // Checking, is preselected.
            AccountTypes = new()
            {
                BankAccountType.Checking.ToString(),
                BankAccountType.Savings.ToString()
            };
            SelectedAccountType = AccountTypes[0];
            // Saved methods are looked up by the root policy number. If the call returns null or
            // is not successful, PaymentMethods keeps its previous list.
            var savedPaymentMethods = await ApiInvoker(_paymentMethodsService.GetSavedPaymentMethodsAsync(CurrentPolicy.GetRootPolicyNumber()));
            if (savedPaymentMethods != null && savedPaymentMethods.Successful)
            {
                PaymentMethods = savedPaymentMethods.Items.ToList();
            }

            // WhenAny emits the current value on subscription and then on each change. The current
            // mode is therefore logged at once, and every later switch between check and card is
            // logged as well.
            this.WhenAny(x => x.BankAccountSelected, x => x.Value).Subscribe(async value =>
            {
                if (value)
                {
                    LoggingService.LogEvent(LogEventNames.Make_Payment_Select_Check);
                }
                else
                {
                    LoggingService.LogEvent(LogEventNames.Make_Payment_Select_Card);
                }
            });
        }

        private async Task AddPaymentMethod()
        {
            try
            {
                // Validates again at execution time, so every rule for the current mode sets its
                // message before any model is built.
                if (AreFieldsValid())
                {
                    // The parsed month and year feed ExpirationMonth and ExpirationYear in the
                    // card branch. The text has already passed the MM/YYYY length and future-date
                    // rules at this point.
                    DateTime.TryParse(ExpirationDate?.Value, out DateTime dateValidator);
                    if (BankAccountSelected)
                    {
                        // Bank branch. Every text value goes through UndoSmartPunctuation, and the
                        // account type is lowercased, so "Checking" is sent as "checking". Both
                        // the account number and its confirmation are sent.
                        _paymentMethod = new PaymentMethodModel
                        {
                            Type = "check",
                            BankName = BankName.Value.UndoSmartPunctuation(),
                            AccountHolderName = AccountHolderName.Value.UndoSmartPunctuation(),
                            AccountNumber = AccountNumber.Item1.Value.UndoSmartPunctuation(),
                            RoutingNumber = RoutingNumber.Value.UndoSmartPunctuation(),
                            CheckAccountType = SelectedAccountType.ToLower(),
                            SetAsDefault = SetAsDefaultPaymentMethodSelected,
                            SavePaymentMethod = SavePaymentMethodSelected,
                            ConfirmAccountNumber = AccountNumber.Item2.Value.UndoSmartPunctuation()
                        };
                    }
                    else
                    {
                        // Card branch. The fields are taken from the card inputs, and the
                        // expiration month and year are written out as plain numbers.
                        _paymentMethod = new PaymentMethodModel
                        {
                            Type = "card",
                            AccountHolderName = CardHolderName.Value.UndoSmartPunctuation(),
                            CardNumber = CardNumber.Value.UndoSmartPunctuation(),
                            ExpirationMonth = dateValidator.Month.ToString().UndoSmartPunctuation(),
                            ExpirationYear = dateValidator.Year.ToString().UndoSmartPunctuation(),
                            SecurityCode = SecurityCode.Value.UndoSmartPunctuation(),
                            LastFourDigits = CardNumber.Value.Substring(CardNumber.Value.Length - 4, 4).UndoSmartPunctuation(),
                            ZipCode = ZipCode.Value.UndoSmartPunctuation(),
                            SetAsDefault = SetAsDefaultPaymentMethodSelected,
                            SavePaymentMethod = SavePaymentMethodSelected
                        };
                    }

                    // The model's own checks may find problems the field rules do not cover. Their
                    // results are mapped back onto the input fields below.
                    var validationResults = _paymentMethod.Validate();

                    if (validationResults != null && validationResults.Count() > 0)
                    {
                        List<string?> memberNames;

                        var anyWithError = false;
                        foreach (var v in validationResults)
                        {
                            // Only the first member name of each result is used to pick a field; a
                            // result with no member name is skipped by the switch.
                            memberNames = v.MemberNames.ToList();

                            if (memberNames.Select(m => m).FirstOrDefault() is string memberName)
                            {
                                switch (memberName)
                                {
                                    case "RoutingNumber":
                                        anyWithError = true;
                                        RoutingNumber.ForceError(v.ErrorMessage);
                                        break;
                                    case "AccountNumber":
                                        anyWithError = true;
                                        AccountNumber.ForceError(v.ErrorMessage);
                                        break;
                                    case "CardNumber":
                                    // A "Processor" error is shown on the card number field, since
                                    // that is the input it concerns.
                                    case "Processor":
                                        anyWithError = true;
                                        CardNumber.ForceError(v.ErrorMessage);
                                        break;
                                    case "AccountHolderName":
                                        anyWithError = true;
                                        AccountHolderName.ForceError(v.ErrorMessage);
                                        break;
                                    case "ZipCode":
                                        anyWithError = true;
                                        ZipCode.ForceError(v.ErrorMessage);
                                        break;
                                    // The model splits the date into month and year, but the
                                    // screen has one expiration field, so errors on either part
                                    // land on ExpirationDate.
                                    case "ExpirationMonth":
                                        anyWithError = true;
                                        ExpirationDate.ForceError(v.ErrorMessage);
                                        break;
                                    case "ExpirationYear":
                                        anyWithError = true;
                                        ExpirationDate.ForceError(v.ErrorMessage);
                                        break;
                                    case "SecurityCode":
                                        anyWithError = true;
                                        SecurityCode.ForceError(v.ErrorMessage);
                                        break;
                                    // A confirmation mismatch is shown on the same pair object as
                                    // the account number itself.
                                    case "ConfirmAccountNumber":
                                        anyWithError = true;
                                        AccountNumber.ForceError(v.ErrorMessage);
                                        break;
                                }
                            }
                        }

                        // A popup is shown only when no result matched a known field, and it shows
                        // only the first result's message. In every case where results exist, the
                        // user stays on this page.
                        if (!anyWithError)
                            await _popUpHelper.ShowPopup(new()
                            {
                                Title = "Error",
                                Description = validationResults.FirstOrDefault().ErrorMessage,
                                DescriptionTextType = TextType.Text,
                                ButtonMode = Constants.PopUpButtonMode.CloseOnly,
                                CloseButtonAction = HidePopup,
                                AllowBackgroundTapToClose = true,
                            });
                    }
                    else
                    {
                        // The method is written into the session payment state before navigating,
                        // so the state is stored when SubmitPaymentViewModel is pushed.
                        var state = await _stateManagerContainer.Session.GetAsync<PaymentModel>(StateKey.PaymentState);
                        state.Method = _paymentMethod;
                        await _stateManagerContainer.Session.SetAsync(StateKey.PaymentState, state);
                        await ProcessNavigationFlow();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and swallowed. The user stays on the page and sees no
                // popup.
                LoggingService.LogException(ex);
            }
        }

        private async Task ProcessNavigationFlow()
        {
            // The next page receives the same title and policy that this page was given.
            await _navigationService.PushViewModel<SubmitPaymentViewModel>(new NavModel { Title = Title, Policy = CurrentPolicy }, animate: true);
        }

        private void ExecuteCancelCommand()
        {
            // Asks for confirmation before leaving. "No" only closes the popup, while "Yes" closes
            // it and pops this page, dropping what was entered.
            _popUpHelper.ShowPopup(new()
            {
                Title = "Confirm Cancellation",
                Description = AppResources.PaymentNotCompletedMessage,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                DeclineAction = HidePopup,
                DeclineButtonTitle = "No",
                AcceptAction = () =>
                {
                    HidePopup();
                    _navigationService.PopViewModel(animate: true);
                },
                AcceptButtonTitle = "Yes",
                AllowBackgroundTapToClose = true,
            });
        }

        /// <summary>
        /// Rules are appended to each field's list, so each Init call adds them again. Within a
        /// field they are listed in order: presence first, then length, then format or value.
        /// </summary>
        public void AddValidationRules()
        {
            CardHolderName.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please supply the name on the credit card."
            });

            ExpirationDate.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please enter a valid expiration date."
            });

            // "MM/YYYY" is 2 + 1 + 4 = 7 characters, so exactly 7 is required.
            ExpirationDate.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "Format is MM/YYYY.",
                MaximumLength = 7,
                MinimumLength = 7
            });

            ExpirationDate.Validations.Add(new IsValidFutureMMYY<string>
            {
                ValidationMessage = "Please enter a valid expiration date."
            });

            CardNumber.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please enter a valid card number."
            });

            // The length is measured after AreFieldsValid has removed all whitespace, so a number
            // typed in groups of four with spaces counts as 16.
            CardNumber.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "Please enter a valid card number.",
                MaximumLength = 16,
                MinimumLength = 15
            });

            SecurityCode.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please enter a valid CVV (Credit Card Verification Value)."
            });

            // Security codes of 3 or 4 characters are accepted.
            SecurityCode.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "Please enter a valid CVV (Credit Card Verification Value).",
                MaximumLength = 4,
                MinimumLength = 3
            });

            ZipCode.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please enter a valid billing zip code."
            });

            // Only a five-character zip code passes.
            ZipCode.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "Please enter a valid billing zip code.",
                MaximumLength = 5,
                MinimumLength = 5
            });

            AccountHolderName.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please supply the account holder's name."
            });

            AccountNumber.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "The account number field cannot be blank."
            });

            // Account numbers must be 6 to 17 characters long and, by the next rule, numeric.
            AccountNumber.Item1.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "Please enter a valid account number",
                MaximumLength = 17,
                MinimumLength = 6
            });

            AccountNumber.Item1.Validations.Add(new IsNumericRule<string>
            {
                ValidationMessage = "Account number must be numeric."
            });

            AccountNumber.Item2.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "The confirm account number field cannot be blank."
            });

            // This rule is set on the pair itself, not on one item, so it checks the two entries
            // against each other.
            AccountNumber.Validations.Add(new MatchPairValidationRule<string>
            {
                ValidationMessage = "Entries do not match, please re-enter your account number"
            });

            // Bank name is required, but AreFieldsValid skips this check for the brands flagged
            // there.
            BankName.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please enter the name of your financial institution"
            });

            RoutingNumber.Validations.Add(new IsNotNullOrEmptyRule<string>
            {
                ValidationMessage = "Please provide a valid routing number."
            });

            // Routing numbers must be exactly 9 characters, and the next rule requires them to be
            // numeric.
            RoutingNumber.Validations.Add(new IsLenghtValidRule<string>
            {
                ValidationMessage = "The routing number entered is invalid.",
                MinimumLength = 9,
                MaximumLength = 9
            });

            RoutingNumber.Validations.Add(new IsNumericRule<string>
            {
                ValidationMessage = "Routing number must be numeric."
            });
        }

        /// <summary>
        /// Validates only the fields of the current mode and calls Validate on each of them, with
        /// no early exit, so each field updates its error state. Any exception counts as invalid.
        /// </summary>
        private bool AreFieldsValid()
        {
            try
            {
                if (BankAccountSelected)
                {
                    var isAccountHolderNameValid = AccountHolderName.Validate();
                    var isRoutingNumberValid = RoutingNumber.Validate();
                    var isAccountNumberValid = AccountNumber.Validate();
                    // When either brand flag is true, the || short-circuits, so BankName.Validate
                    // is never called and the bank name counts as valid.
                    var isBankNameValid = App.IsBrandBelmeTo || App.IsBrandJALTARIX || BankName.Validate();
                    return isAccountHolderNameValid && isRoutingNumberValid && isBankNameValid && isAccountNumberValid;
                }
                else
                {
                    var isNameOnCardValid = CardHolderName.Validate();

                    // The card number is normalized in place before it is validated. For example,
                    // " 4111 1111 1111 1111 " becomes 16 digits, and a null value becomes an empty
                    // string.
                    CardNumber.Value = RemoveWhitespace(CardNumber.Value?.Trim());
                    var isCardNumberValid = CardNumber.Validate();
                    var isExpirationDateValid = ExpirationDate.Validate();
                    var isSecurityCodeValid = SecurityCode.Validate();
                    var isZipCodeValid = ZipCode.Validate();

                    return isNameOnCardValid && isCardNumberValid && isExpirationDateValid && isSecurityCodeValid && isZipCodeValid;
                }
            }
            catch (Exception ex)
            {
                LoggingService.LogException(ex);
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string for null or empty input. Otherwise it removes every whitespace
        /// character, including those between digits, not only at the ends.
        /// </summary>
        private string RemoveWhitespace(string input)
        {
            if (string.IsNullOrEmpty(input)) return string.Empty;
            return new string(input.ToCharArray().Where(c => !Char.IsWhiteSpace(c)).ToArray());
        }
    }
}
