/*
 * Runs the registration screen where a user starts sign-up by entering a policy number. Each
 * change to PolicyNumberInput starts a background check that sets IsCVPolicy when the policy-type
 * service reports CV, or otherwise sets IsNpsPolicy when the input is all digits. NextCommand then
 * follows the matching flow: the NPS flow checks last name and birth date, the CV flow checks
 * business name and zip code. A flow that passes pushes RegistrationCredentialsViewModel with a
 * RegisterRequestModel; other outcomes fill Messages or show an alert. Init must run before Next,
 * because it attaches the validation rules and builds the text that lists the states where
 * registration is allowed.
 */
using SyleVel.LorsaRio.MobileApps.Core.Helpers.ValidationRules;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Options;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Register;
using SyleVel.LorsaRio.Shared.Client.Features.AppUtility;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Type;
using System.Reactive;
using System.Reactive.Linq;
using Microsoft.Extensions.Options;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Maui;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;


namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Authentication.Registration;

public class RegistrationViewModel : BaseViewModel
{
    private readonly INavigationService _navigationService;
    private readonly IPolicyTypeService _policyTypeService;
    private readonly IPopUpHelper _popUpHelper;
    /// <summary>
    /// Register view model shared through the service container; the NPS flow stores its request
    /// model here and reads validation messages back from it.
    /// </summary>
    private readonly IRegisterViewModel _registerVM;
    private readonly EndpointOptions _endpoints;
    private readonly StateManagerContainer _state;
    private readonly IRegisterService _registerService;
    private readonly IFeatureChecker _featureManager;
    private readonly IPlanCodeRestrictionService _planCodeRestrictionService;

    private ReactiveCommand<Unit, Unit> _nextCommand;
    private ReactiveCommand<Unit, Unit> _navigateToLoginCommand;
    private ReactiveCommand<Unit, Unit> _findPolicyPopUpCommand;
    private ReactiveCommand<Unit, List<string>> _checkIsPolicyNumberCommand;
    private ValidatablePair<string> _policyNumber;
    private bool _isValidPolicyNumber;
    private List<string> _messages;
    /// <summary>
    /// Birth date parsed by AreFieldsValid once the field passes validation; Navigate later reads
    /// it for the credentials request.
    /// </summary>
    private DateTime dob;
    private string _PolicyNumberInput;
    private bool _isNpsPolicy;
    private bool _isCVPolicy;
    private bool _isBusy;
    private string _verifyRegistrationText;
    /// <summary>
    /// Counter that tags each policy-type check; only the check whose tag still matches the counter
    /// may change the policy flags or clear IsBusy.
    /// </summary>
    private int _policyTypeRequestId;

    public ReactiveCommand<Unit, Unit> NextCommand
    {
        get => _nextCommand;
        set
        {
            if (Equals(_nextCommand, value))
            {
                return;
            }

            _nextCommand = value;
            RaisePropertyChanged(nameof(NextCommand));
        }
    }

    public ReactiveCommand<Unit, Unit> NavigateToLoginCommand
    {
        get => _navigateToLoginCommand;
        set
        {
            if (Equals(_navigateToLoginCommand, value))
            {
                return;
            }

            _navigateToLoginCommand = value;
            RaisePropertyChanged(nameof(NavigateToLoginCommand));
        }
    }

    public ReactiveCommand<Unit, Unit> FindPolicyPopUpCommand
    {
        get => _findPolicyPopUpCommand;
        set
        {
            if (Equals(_findPolicyPopUpCommand, value))
            {
                return;
            }

            _findPolicyPopUpCommand = value;
            RaisePropertyChanged(nameof(FindPolicyPopUpCommand));
        }
    }

    public ReactiveCommand<Unit, List<string>> CheckIsPolicyNumberCommand
    {
        get => _checkIsPolicyNumberCommand;
        private set
        {
            if (Equals(_checkIsPolicyNumberCommand, value))
            {
                return;
            }

            _checkIsPolicyNumberCommand = value;

            RaisePropertyChanged(nameof(CheckIsPolicyNumberCommand));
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

            // RaiseAndSetIfChanged already compares the values and raises the change, so the
            // equality guard above only skips the second raise on the next line.
            this.RaiseAndSetIfChanged(ref _policyNumber, value);
            RaisePropertyChanged(nameof(PolicyNumber));
        }
    }

    [Reactive]
    public ValidatablePair<string> LastName { get; set; }
    
    [Reactive]
    public ValidatablePair<string> BirthDate { get; set; }
    
    [Reactive]
    public ValidatablePair<string> BusinessEntry { get; set; }
    
    [Reactive]
    public ValidatablePair<string> ZipCode { get; set; }

    public bool IsValidPolicyNumber
    {
        get => _isValidPolicyNumber;
        set
        {
            if (_isValidPolicyNumber == value)
            {
                return;
            }

            _isValidPolicyNumber = value;
            RaisePropertyChanged(nameof(IsValidPolicyNumber));
        }
    }
    
    public List<string> Messages
    {
        get => _messages;
        set
        {
            if (Equals(_messages, value))
                return;

            _messages = value;
            // HasMessages is derived from Messages, so a new list must raise both names for bound
            // views to refresh.
            RaisePropertyChanged(nameof(HasMessages));
            RaisePropertyChanged(nameof(Messages));
        }
    }

    /// <summary>
    /// Reads Count on Messages; the constructor sets the backing field to an empty list so this
    /// does not start out null.
    /// </summary>
    public bool HasMessages => Messages.Count > 0;

    [Reactive]
    public bool IsNpsPolicy
    {
        get => _isNpsPolicy;
        set
        {
            if (_isNpsPolicy == value)
                return;
            
            this.RaiseAndSetIfChanged(ref _isNpsPolicy,value);
            RaisePropertyChanged(nameof(IsNpsPolicy));
        }
    }
    
    [Reactive]
    public bool IsCVPolicy
    {
        get => _isCVPolicy;
        set
        {
            if (_isCVPolicy == value)
                return;
            
            this.RaiseAndSetIfChanged(ref _isCVPolicy,value);
            RaisePropertyChanged(nameof(IsCVPolicy));
        }
    }
    
    [Reactive]
    public new bool IsBusy
    {
        get => _isBusy;
        set
        {
            if (_isBusy == value) return;
            this.RaiseAndSetIfChanged(ref _isBusy,value);
            RaisePropertyChanged(nameof(IsBusy));
        }
    }

    /// <summary>
    /// Bound to the policy number entry; each distinct value, compared ordinally, is copied into
    /// PolicyNumber and starts a fresh policy-type check.
    /// </summary>
    public string PolicyNumberInput
    {
        get => _PolicyNumberInput;
        set
        {
            if (string.Equals(_PolicyNumberInput, value, StringComparison.Ordinal))
                return;

            _PolicyNumberInput = value;
            RaisePropertyChanged(nameof(PolicyNumberInput));
            // PolicyNumber must already be non-null here, which the constructor ensures by
            // assigning it last.
            PolicyNumber.Item1.Value = value;
            ValidatePolicyType(value);
        }
    }

    [Reactive]
    public string VerifyRegistrationText
    {
        get => _verifyRegistrationText;
        set
        {
            if (string.Equals(_verifyRegistrationText, value, StringComparison.Ordinal))
                return;

            this.RaiseAndSetIfChanged(ref _verifyRegistrationText, value);
            RaisePropertyChanged(nameof(VerifyRegistrationText));
        }
    }

    public RegistrationViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c) : base(l, essentials, p, n, m, c)
    {
        LastName = new ValidatablePair<string>();
        BirthDate = new ValidatablePair<string>();
        BusinessEntry = new ValidatablePair<string>();
        ZipCode = new ValidatablePair<string>();
        _isValidPolicyNumber = true;
        _messages = new List<string>();

        UseGenericHeader = true;

        _popUpHelper = p;
        _navigationService = n;
        _policyTypeService = Service<IPolicyTypeService>();
        _registerVM = Service<IRegisterViewModel>();
        _endpoints = Service<IOptions<EndpointOptions>>().Value;
        _featureManager = Service<IFeatureChecker>();
        _state = Service<StateManagerContainer>();
        _registerService = Service<IRegisterService>();
        _planCodeRestrictionService = Service<IPlanCodeRestrictionService>();

        // Next stays disabled while the policy number is null, empty or only whitespace, for
        // example "   ".
        var notIsPolicyNumNull = this.WhenAnyValue(x => x.PolicyNumber.Item1.Value,
            policyNum => !string.IsNullOrWhiteSpace(policyNum));

        NextCommand = ReactiveCommand.CreateFromTask(ExecuteNextCommand, notIsPolicyNumNull);
        NavigateToLoginCommand = ReactiveCommand.Create(() =>
        {
            _navigationService.NavigateToLoginVM();
        });

        FindPolicyPopUpCommand = ReactiveCommand.Create(ShowPopUp);

        // Assigned after the WhenAnyValue chain above is built; later writes go through
        // Item1.Value, which the chain observes.
        PolicyNumber = new ValidatablePair<string>();
    }

    public override void ViewIsAppearing(object sender, EventArgs e)
    {
        base.ViewIsAppearing(sender, e);
        // Clears the busy flag left on the shared register view model, for example when the user
        // comes back from the credentials screen.
        _registerVM.IsBusy = false;
    }

    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);
        // Rules are attached before AddValidStatesAsync awaits anything, so the fields can
        // validate while the state list is still loading.
        AddValidationRules();

        await AddValidStatesAsync();
    }

    private async Task<List<SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.AppStateRolloutDetail>> GetAppStateRolloutsAsync()
    {
       return await _state.Session.GetAsync<List<SyleVel.LorsaRio.Models.BusinessEntity.AppUtility.AppStateRolloutDetail>>("AppStateRollouts");
    }

    /// <summary>
    /// Sets the default verification text, then, for the Encompass brand only, replaces it with one
    /// naming the active rollout states. Belmeto and both JALTARIX brands keep the default; any
    /// other brand is logged as an exception and also keeps it.
    /// </summary>
    private async Task AddValidStatesAsync()
    {
        VerifyRegistrationText = AppSettings.VerifyRegistrationText;

        if (!App.IsBrandEncompass && !App.IsBrandBelmeTo && !App.IsBrandJALTARIX && !App.IsBrandJALTARIX360)
        {
            var ex = new Exception($"Unknown application type during registration.  Requested type was {AppSettings.Brand}");
            LoggingService.LogException(ex);
            return;
        }

        if (App.IsBrandBelmeTo || App.IsBrandJALTARIX || App.IsBrandJALTARIX360)
        {
            return;
        }

        var appStateRollouts = await GetAppStateRolloutsAsync();

        // Reads the session value once more after half a second before falling back to the
        // application utility service.
        if (appStateRollouts is null)
        {
            await Task.Delay(TimeSpan.FromSeconds(.5));
            appStateRollouts = await GetAppStateRolloutsAsync();
        }

        if (appStateRollouts is null)
        {
            var appUtilityService = Service<IApplicationUtilityService>();
            var stateResponse = await appUtilityService.GetAppStateRolloutDetails($"{AppName.Encompass}");

            // A failed response or a null rollout list is logged, appStateRollouts stays null, and
            // the default text is kept.
            if (stateResponse.Successful && stateResponse.Value.AppStateRollouts is not null)
            {
                appStateRollouts = stateResponse.Value.AppStateRollouts;
            }
            else
            {
                var ex = new Exception("Unable to aquire state rollouty detail.");
                LoggingService.LogException(ex);
            }
        }

        // Keeps active rollouts, keeps the first entry for each state and sorts by state. For
        // example, rows for OH, TX (inactive), OH again and AZ reduce to AZ and OH.
        var uniqueAppStateRollouts = appStateRollouts?
            .Where(c => c.IsActive == true)
            .GroupBy(p => p.State)
            .Select(g => g.First())
            .ToList()
            .OrderBy(o => o.State);

        if (uniqueAppStateRollouts is not null)
        {
            var validStatesText = string.Empty;
            var seperator = string.Empty;
            foreach (var appStateRollout in uniqueAppStateRollouts)
            {
                // Joins descriptions as a spoken list: A, B and C gives "A, B and C"; two entries
                // give "A and B"; one entry gives just "A". An empty list passes an empty string
                // to the format.
                if (appStateRollout == uniqueAppStateRollouts.First())
                    seperator = string.Empty;
                else if (appStateRollout == uniqueAppStateRollouts.Last())
                    seperator = " and ";
                else
                    seperator = ", ";
                validStatesText += seperator + appStateRollout.Description;
            }
            VerifyRegistrationText = string.Format(SyleVel.LorsaRio.MobileApps.Core.Resources.AppResources.VerifyRegistrationText, validStatesText);
        }
    }

    /// <summary>
    /// Attaches the field rules. Birth date must be non-empty, exactly 10 characters and a valid
    /// birth date; zip code must be non-empty and exactly 5 characters.
    /// </summary>
    private void AddValidationRules()
    {
        PolicyNumber.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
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

        BirthDate.Item1.Validations.Add(new IsLenghtValidRule<string>
        {
            ValidationMessage = "Format is MM/DD/YYYY.",
            MaximumLength = 10,
            MinimumLength = 10
        });

        BirthDate.Item1.Validations.Add(new HasValidBirthDateRule<string>
        {
            ValidationMessage = AppResources.BirthDateInvalid
        });

        BusinessEntry.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = AppResources.FieldRequired
        });

        ZipCode.Item1.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = "Please enter a valid billing zip code."
        });

        ZipCode.Item1.Validations.Add(new IsLenghtValidRule<string>
        {
            ValidationMessage = "Please enter a valid billing zip code.",
            MaximumLength = 5,
            MinimumLength = 5
        });
    }

    /// <summary>
    /// Validation for the NPS flow. Every field is validated, not short-circuited, so each invalid
    /// field shows its own error at once.
    /// </summary>
    private bool AreFieldsValid()
    {
        // Normalizes any parseable date before the exact 10-character rule runs. For example,
        // "1/2/1990" becomes "01/02/1990". Parsing uses the invariant, month-first culture.
        if (!string.IsNullOrWhiteSpace(BirthDate.Item1.Value))
        {
            if (DateTime.TryParse(BirthDate.Item1.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out var formattedDate))
            {
                BirthDate.Item1.Value = formattedDate.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
            }
        }       
        var isPlocyNumValid = PolicyNumber.Validate();
        var nameValid = LastName.Validate();
        var birthValid = BirthDate.Validate();
        if (birthValid)
        {
            // Only reached after the birth-date rules pass, so this parse fills dob from the
            // normalized MM/dd/yyyy text.
            DateTime.TryParse(BirthDate.Item1.Value, CultureInfo.InvariantCulture, DateTimeStyles.None, out dob);
        }
        else
        {
            // Replaces whatever birth-date rule message applied with the general mismatch text.
            BirthDate.Item1.ForceError(AppResources.MisMatchInformation);
        }
        return birthValid && nameValid && isPlocyNumValid;
    }

    /// <summary>
    /// Validation for the CV flow. All three fields are validated so each shows its own error, then
    /// the results are combined.
    /// </summary>
    private bool AreCVFieldsValid()
    {
        var isPolicyNumValid = PolicyNumber.Validate();
        var isBusinessEntryValid = BusinessEntry.Validate();
        var isZipCodeValid = ZipCode.Validate();
        return isBusinessEntryValid && isZipCodeValid && isPolicyNumValid;
    }

    private async Task ExecuteNextCommand()
    {
        // Empties the existing list in place before a new attempt; new messages arrive later as a
        // new list through the setter.
        Messages.Clear();

        // An NPS policy goes on only if the plan-code check passes. A failed check, or a policy
        // that is neither NPS nor CV, falls through to the mismatch alert.
        if (IsNpsPolicy)
        {
            if (await _planCodeRestrictionService.CheckPlanCodes(PolicyNumber.Item1.Value))
            {
                await NPSPolicyFlow();
                return;
            }
        }
        else if (IsCVPolicy)
        {
            await CVSPolicyFlow();
            return;
        }

        PresentAlert();
    }

    private async Task NPSPolicyFlow()
    {
        if (!AreFieldsValid())
        {
            return;
        }
       
        // Stored on the shared register view model because its ValidateRegistrationInfoAsync reads
        // the request from there.
        _registerVM.RequestModel = new RegisterRequestModel
        {
            PolicyNumber = PolicyNumber.Item1.Value,
            LastName = LastName.Item1.Value.UndoSmartPunctuation(),
            DateOfBirth = DateTime.Parse(BirthDate.Item1.Value, CultureInfo.InvariantCulture)

        };

        // The C360 feature flag is queried only for the JALTARIX brand; other brands pass false.
        bool isUsingC360ForJALTARIX = App.IsBrandJALTARIX ? await _featureManager.IsEnabledAsync("UseC360WithJALTARIX") : false;
        var source = App.Settings.AppName.ToString();
        // Success navigates with a request built from dob; failure copies the register view
        // model's messages into a new list so the Messages setter sees a new reference and raises
        // the change.
        if (await _registerVM.ValidateRegistrationInfoAsync(source, isUsingC360ForJALTARIX))
        {
           await Navigate();
        }
        else
        {
            Messages = _registerVM.Messages.ToList();
        }
        
    }

    /// <summary>
    /// Validates the CV fields, sends a request tagged with PolicyTypeEnum.CV to the register
    /// service, and on success pushes that same request to the credentials screen.
    /// </summary>
    private async Task CVSPolicyFlow()
    {
        if (!AreCVFieldsValid())
        {
            return;
        }
        
        
        _registerVM.RequestModel = new RegisterRequestModel
        {
            PolicyNumber = PolicyNumber.Item1.Value,
            BusinessName = BusinessEntry.Item1.Value.UndoSmartPunctuation(),
            ZipCode = ZipCode.Item1.Value,
            PolicyType = PolicyTypeEnum.CV
        };
        
        var response = await _registerService.ValidateRegistrationInfoAsync(_registerVM.RequestModel);

        if (response.Successful)
        {
            await _navigationService.PushViewModel<RegistrationCredentialsViewModel>(_registerVM.RequestModel);
        }
        else
        {
           // Messages is replaced only when the response carries at least one message; otherwise
           // the list emptied at the start of Next stays empty.
           if(response.Messages?.Count > 0)
               Messages = response.Messages.ToList();
        }

    }

    /// <summary>
    /// Classifies the policy number off the calling thread. Empty input returns early and leaves
    /// IsBusy and both flags unchanged.
    /// </summary>
    private void ValidatePolicyType(string policyNumber)
    {
        if (string.IsNullOrEmpty(policyNumber))
        {
            return;
        }

        IsBusy = true;        
        // Each call takes a new tag. If the user types "12" and then "123", the result for "12"
        // fails the tag comparison and is dropped.
        var requestId = Interlocked.Increment(ref _policyTypeRequestId);
        // Runs without being awaited; the tag comparisons are the only thing ordering overlapping
        // checks.
        _ = Task.Run(async () =>
        {
            try
            {   
                // The remote CV lookup runs first; the local digit check runs only when the lookup
                // does not report CV and this check is still the latest.
                if (await ValidCVPolicyAsync(policyNumber) && requestId == Volatile.Read(ref _policyTypeRequestId))
                {
                    IsNpsPolicy = false;
                    IsCVPolicy = true;
                }
                else if (requestId == Volatile.Read(ref _policyTypeRequestId) && ValidNpsPolicy(policyNumber))
                {
                    IsCVPolicy = false;
                    IsNpsPolicy = true;
                }                
            }
            catch
            {
            }
            finally
            {
                // A stale check leaves IsBusy alone so that the newer check in flight keeps the
                // screen busy.
                if (requestId == Volatile.Read(ref _policyTypeRequestId))
                    IsBusy = false;
            }
        });
    }
    
    /// <summary>
    /// True only when every character is an ASCII digit: "00123" passes, "12A45" fails, and Unicode
    /// digits outside '0' to '9' fail.
    /// </summary>
    private bool ValidNpsPolicy(string policyNum)
    {
        if (string.IsNullOrEmpty(policyNum))
        {
            return false;
        }
        return !string.IsNullOrWhiteSpace(policyNum) &&
               (policyNum.All(c => c is >= '0' and <= '9'));
    }

    /// <summary>
    /// True only when the policy-type service call succeeds and reports CV; a failed call counts as
    /// not CV.
    /// </summary>
    private async Task<bool> ValidCVPolicyAsync(string policyNum)
    {
        if (string.IsNullOrEmpty(policyNum))
        {
            return false;
        }

        var policyTypeResponse = await _policyTypeService.GetPolicyTypeAsync(policyNum);

        return policyTypeResponse.Successful && policyTypeResponse.Value.PolicyType == PolicyTypeEnum.CV;
    }

    /// <summary>
    /// Builds a new request from the validated fields, using the dob parsed in AreFieldsValid
    /// rather than re-parsing the text.
    /// </summary>
    private async Task Navigate()
    {
        var registrationRequest = new RegisterRequestModel
        {
            LastName = LastName.Item1.Value.UndoSmartPunctuation(),
            PolicyNumber = PolicyNumber.Item1.Value,
            DateOfBirth = dob
        };

        await _navigationService.PushViewModel<RegistrationCredentialsViewModel>(registrationRequest);
    }

    private void PresentAlert()
    {
        ShowAlertMessage = true;
        // Encompass shows the general mismatch text; other brands show the policy-specific
        // mismatch message.
        AlertMessage = App.IsBrandEncompass ? AppResources.MisMatchInformation : AppResources.PolicyInformationMismatchErrorMessage;
        IsSuccessAlertMessage = false;
    }

    /// <summary>
    /// Shows the find-my-policy help as HTML with only a close button. Both JALTARIX brands use
    /// their own description setting.
    /// </summary>
    private void ShowPopUp()
    {
        _popUpHelper.ShowPopup(new PopUpConfigModel
        {
            Title = AppResources.FindMyPolicyTitle,
            Description = App.IsBrandJALTARIX || App.IsBrandJALTARIX360 ? App.Settings.FindMyPolicyDescription_SV_C360: App.Settings.FindMyPolicyDescription,
            DescriptionTextType = TextType.Html,
            ButtonMode = Constants.PopUpButtonMode.CloseOnly,
            CloseButtonAction = HidePopup,
            AllowBackgroundTapToClose = true
        });
    }
}
