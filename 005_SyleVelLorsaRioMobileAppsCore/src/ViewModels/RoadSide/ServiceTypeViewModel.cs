/*
 * Backs the roadside assistance screen where the user picks a service type. Init keeps the
 * incoming service request, loads the service types and a feature-flag-dependent phone message,
 * then checks location permission. When the user picks a type, the flag and the type's code decide
 * where to go: a non-happy-path page, an accident question popup, or the questions page. On the
 * way to the questions page, Service on the shared request is filled in and the question set is
 * filtered. Init has to finish before any selection, because useRoadsideDay,
 * customerServiceRequest and HasLocationPermission are all set during it.
 */
using System.Reactive;
using Microsoft.Maui;
using Microsoft.Maui.Accessibility;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Layouts;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Model.RoadSide.RoadSideQuestion;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.MobileApps.Core.ViewModels.AccidentChecklist;
using SyleVel.LorsaRio.Models.API.Rest.Events;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Features.Events;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.RoadSideAssistance;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
using MauiApplication = SyleVel.LorsaRio.Maui.App;
using static SyleVel.LorsaRio.MobileApps.Core.Constants;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

/// <summary>
/// Screen-level state lives here; the three call and checklist commands only log events and then
/// dial or navigate.
/// </summary>
public class ServiceTypeViewModel : PolicyBaseViewModel
{
    private readonly IRoadSideService _roadSideService;
    private readonly IEventsService _eventsService;
    /// <summary>
    /// Set in Init from the navigation data. Each selection writes its Service and hands it to the
    /// questions page, so the same instance is reused across selections.
    /// </summary>
    private NsdCustomerServiceRequest customerServiceRequest;
    private List<RoadSideServiceTypeModel> serviceTypeList;
    /// <summary>
    /// Holds the "RoadsideDay2" flag read in LoadData. It controls the winch route, the accident
    /// popup and how questions are filtered.
    /// </summary>
    private bool useRoadsideDay = false;
    /// <summary>
    /// Stays false until CheckLocationPermissionsAsync sees a grant. While it is false, selections
    /// that don't need the flag are ignored without any message.
    /// </summary>
    private bool hasLocationPermission = false;
    private ReactiveCommand<Unit, Unit> accidentChecklistCommand;
    private ReactiveCommand<RoadSideServiceTypeModel, Unit> serviceSelectedCommand;
    private ReactiveCommand<Unit, Unit> call911Command;
    private ReactiveCommand<Unit, Unit> logCallRoadsideNumberCommand;

    [Reactive]
    public string PhoneMessage { get; set; }

    /// <summary>
    /// Shared detail attached to the call-911, call-roadside and checklist click events.
    /// </summary>
    private Dictionary<string, string> _logDetails = new Dictionary<string, string>
    {
        {"FromPage", "Roadside Service Type Page"},
    };

    public List<RoadSideServiceTypeModel> ServiceTypeList
    {
        get => serviceTypeList;
        private set
        {
            // Equals on lists compares references, so assigning any new list raises the change
            // notice even if its contents are the same.
            if (Equals(serviceTypeList, value))
                return;
            serviceTypeList = value;
            RaisePropertyChanged();
        }
    }

    public bool HasLocationPermission
    {
        get => hasLocationPermission;
        set
        {
            if (hasLocationPermission == value)
                return;

            hasLocationPermission = value;
            RaisePropertyChanged();
        }
    }

    public ReactiveCommand<Unit, Unit> AccidentChecklistCommand
    {
        get => accidentChecklistCommand;
        set
        {
            if (Equals(accidentChecklistCommand, value))
                return;
            accidentChecklistCommand = value;
            RaisePropertyChanged();
        }
    }

    public ReactiveCommand<RoadSideServiceTypeModel, Unit> ServiceSelectedCommand
    {
        get => serviceSelectedCommand;
        set
        {
            if (Equals(serviceSelectedCommand, value))
                return;
            serviceSelectedCommand = value;
            RaisePropertyChanged();
        }
    }

    public ReactiveCommand<Unit, Unit> Call911Command
    {
        get => call911Command;
        set
        {
            if (Equals(call911Command, value))
                return;

            call911Command = value;
            RaisePropertyChanged();
        }
    }

    public ReactiveCommand<Unit, Unit> LogCallRoadsideNumberCommand
    {
        get => logCallRoadsideNumberCommand;
        set
        {
            if (Equals(logCallRoadsideNumberCommand, value))
                return;

            logCallRoadsideNumberCommand = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Services outside the base constructor come from Service&lt;T&gt;. All four commands are
    /// created here so the view can bind to them as soon as the object exists.
    /// </summary>
    public ServiceTypeViewModel(
       ILoggingService l,
        IEssentialsWrapper essentials,
        IPopUpHelper p,
        INavigationService n,
        IMessagingCenterWrapper m,
        IConnectivityChecks c,
        IDCardService idc)
        : base(l, essentials, p, n, m, c, idc)
    {
        Title = AppResources.RoadSideAssistanceTitle;
        _roadSideService = Service<IRoadSideService>();
        _eventsService = Service<IEventsService>();

        ServiceSelectedCommand = ReactiveCommand.CreateFromTask<RoadSideServiceTypeModel>(ExecuteServiceTypeSelectedCommand);

        AccidentChecklistCommand = ReactiveCommand.CreateFromTask(async () =>
        {
            await ExecuteAccidentChecklistCommand();
        });

        Call911Command = ReactiveCommand.Create(ExecuteCall911Command); ;
        LogCallRoadsideNumberCommand = ReactiveCommand.Create(ExecuteLogCallRoadsideNumberCommand);
    }

    /// <summary>
    /// If the navigation data is not an NsdCustomerServiceRequest, the field keeps its earlier
    /// value, which is null on the first Init. NavigateToQuestionsAsync expects a request to be
    /// present.
    /// </summary>
    public override async Task Init(NavModel initData)
    {
        await base.Init(initData);

        if (initData.Data is NsdCustomerServiceRequest)
        {
            customerServiceRequest = (NsdCustomerServiceRequest)initData.Data;
        }

        await LoadData();
        await CheckLocationPermissionsAsync();
    }

    private async Task LoadData()
    {
        // Get Feature Flag for new services
        useRoadsideDay = await _featureManager.IsEnabledAsync("RoadsideDay2");

        // This call is outside the try, so its exceptions reach Init's caller. Only the list
        // shaping below is guarded.
        ListResponse<RoadSideServiceTypeModel> serviceTypes = await _roadSideService.GetServiceTypes();
        try
        {
            // Grouping by Code keeps the first item of each code in its original order, e.g. [TOW,
            // JS, TOW] becomes [TOW, JS]. After that at most one "FB" can remain, so a single
            // Remove takes it out.
            var distinctbyname = serviceTypes.Items.GroupBy(x => x.Code).Select(x => x.First()).ToList();

            if (distinctbyname.Exists(c => c.Code.Equals("FB")))
            {
                distinctbyname.Remove(distinctbyname.FirstOrDefault(c => c.Code.Equals("FB")));
            }

            ServiceTypeList = distinctbyname;
        }
        catch (Exception e)
        {
            // On failure ServiceTypeList keeps its earlier value, and PhoneMessage below is still
            // set.
            LoggingService.LogException(e, null, true);
        }

        PhoneMessage = useRoadsideDay ? AppResources.RoadSideDayDropCallSpeakCompany : AppResources.RoadSideDropCallSpeakCompany;
    }

    /// <summary>
    /// Logs the chosen type's name, then routes. Winch is matched by Name and the other special
    /// cases by Code, and each special case applies only when useRoadsideDay is true.
    /// </summary>
    private async Task ExecuteServiceTypeSelectedCommand(RoadSideServiceTypeModel assistanceModel)
    {
        Dictionary<string, string> logDetails = new Dictionary<string, string>
        {
            { "ServiceTypeName", assistanceModel.Name },
        };
       
        LoggingService.LogEvent(LogEventNames.Roadside_Service_TypeRequested, logDetails, true);

        if (useRoadsideDay && assistanceModel.Name.Equals("Winch"))
        {
            await _navigationService.PushViewModel<RoadSideNonHappyPathViewModel>();
            return;
        }
        else if (useRoadsideDay && (assistanceModel.Code.Equals("FB") || assistanceModel.Code.Equals("LDT") || assistanceModel.Code.Equals("TOW")))
        {
            var message = "Were you involved in an accident?";

            // Yes records the answer and opens the safe-location page. No continues to the
            // questions. Neither choice in this branch checks HasLocationPermission.
            await _popupHelper.ShowPopup(new PopUpConfigModel()
            {
                Title = AppResources.RoadSideAssistanceTitle,
                Description = message,
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                AcceptButtonTitle = "Yes",
                DeclineButtonTitle = "No",
                AcceptAction = async () =>
                {
                    _popupHelper.HidePopup();
                    await NavigateToClaimsMessage();
                },
                DeclineAction = async () =>
                {
                    _popupHelper.HidePopup();
                    await NavigateToQuestionsAsync(assistanceModel);
                },
                AllowBackgroundTapToClose = true,
            });
        }
        else
        {
            // A tap with no permission does nothing. The user can still grant it through the "Ask
            // me again" popup, and the next tap then goes through.
            if (!HasLocationPermission)
                return;

            await NavigateToQuestionsAsync(assistanceModel);
        }
    }

    private async Task NavigateToClaimsMessage()
    {
        // TrackQuestion starts its work and returns right away, so navigation does not wait for
        // the event to be submitted.
        TrackQuestion();
        await _navigationService.PushViewModel<RoadSideSafeLocationViewModel>();
    }

    private void TrackQuestion()
    {
        // Runs on a background task. The empty catch discards any failure, including a null
        // Policy, so it never reaches the UI.
        Task.Run(async () =>
        {
            try
            {
                // log event
                EventServiceRequest eventRequest = new EventServiceRequest();
                // The client, event type and category ids are fixed at 1. The single detail
                // records the accident question answered "Yes".
                eventRequest.ClientTypeId = 1;
                eventRequest.EventTypeId = 1;
                eventRequest.EventCategoryTypeId = 1;
                eventRequest.PolicyNumber = Policy.PolicyNumber;
                eventRequest.EventDetails = new List<EventDetail>();
                EventDetail eventDetail = new EventDetail();
                eventDetail.EventKey = "Were you involved in an accident?";
                eventDetail.EventAttributeId = 1;
                eventDetail.EventValue = "Yes";
                eventRequest.EventDetails.Add(eventDetail);

                await _eventsService.SubmitEventRequestAsync(eventRequest);
            }
            catch { }
        });
    }

    private async Task NavigateToQuestionsAsync(RoadSideServiceTypeModel assistanceModel)
    {
        // Only used when a new Service is created, to give it a non-negative random RequestId.
        Random random = new Random();
        bool testRecord = await _featureManager.IsEnabledAsync("RoadsideAssistanceTestRecord");
        // A new Service gets a random RequestId. An existing one is overwritten, and its RequestId
        // becomes a policy number instead.
        if (customerServiceRequest.Service == null)
        {
            customerServiceRequest.Service = new NsdService()
            {
                Name = assistanceModel.Code,
                App = "JALTARIX",
                Notes = "",
                RequestId = random.Next().ToString(),
                DeviceType = DeviceInfo.Platform.ToString(),
                TestRecord = testRecord
            };
        }
        else
        {
            var policyNumber = Policy.PolicyNumber;
            if (Policy.AsPolicy()?.AncillaryProducts?.Count > 0)
            {
                // Looks for the first ancillary product named "road", ignoring case. Its
                // PolicyNumber is used if present, otherwise the main policy number.
                var roadsideServiceProduct = Policy.AsPolicy().AncillaryProducts
                    .FirstOrDefault(c => c.Product.ToLower().Equals("road", StringComparison.OrdinalIgnoreCase));
                policyNumber = roadsideServiceProduct?.PolicyNumber ?? policyNumber;
            }

            customerServiceRequest.Service.Name = assistanceModel.Code;
            customerServiceRequest.Service.App = "JALTARIX";
            customerServiceRequest.Service.Notes = "";
            customerServiceRequest.Service.RequestId = policyNumber;
            customerServiceRequest.Service.DeviceType = DeviceInfo.Platform.ToString();
            customerServiceRequest.Service.TestRecord = testRecord;
        }

        RoadSideQuestionsService model = new RoadSideQuestionsService
        {
            CustomerServiceRequest = customerServiceRequest,
        };

        // Fills the static RoadSideQuestionsData.Questions for this code. The filtering below
        // reads that shared list, so it has to be awaited first.
        await RoadSideQuestionsData.FillAsync(assistanceModel.Code, _roadSideService, LoggingService);

        if (useRoadsideDay && assistanceModel.Code.Equals("FB"))
        {
            // For "FB", only questions that have children are kept.
            model.Questions = RoadSideQuestionsData.Questions.Where(c => c.HasChild).ToList();
        }
        else if ((useRoadsideDay && assistanceModel.Code.Equals("JS")) || (useRoadsideDay && assistanceModel.Code.Equals("TC")))
        {
            // For "JS" and "TC", only top-level questions are kept, meaning those with
            // QuestionIdDependency 0.
            model.Questions = RoadSideQuestionsData.Questions.Where(c => c.QuestionIdDependency == 0).ToList();
        }
        else if ((useRoadsideDay && assistanceModel.Code.Equals("LDT")) || (useRoadsideDay && assistanceModel.Code.Equals("TOW")))
        {
            // For "LDT" and "TOW", only the last question with a non-null Child is sent, wrapped
            // in a one-item list.
            var lasItem = RoadSideQuestionsData.Questions.Where(c => c.Child != null);
            model.Questions = new List<RoadSideQuestion>() { lasItem.LastOrDefault() };
        }
        else
        {
            // Without the flag, or for any other code, the full question list is passed through
            // unchanged.
            model.Questions = RoadSideQuestionsData.Questions;
        }

        await _navigationService.PushViewModel<RoadsideQuestionsViewModel>(model);
    }

    /// <summary>
    /// Public so the view can run it again. It can only raise HasLocationPermission; it never sets
    /// it back to false.
    /// </summary>
    public async Task CheckLocationPermissionsAsync()
    {
        // For brands other than these three, and when "UseRoadsideServices" is off, the method
        // returns early and the permission flag stays as it was.
        if ((!MauiApplication.IsBrandBelmeTo &&
            !MauiApplication.IsBrandJALTARIX360 &&
            !MauiApplication.IsBrandJALTARIX))
            return;
        bool roadsideFlagEnabled = await _featureManager.IsEnabledAsync("UseRoadsideServices");
        if (!roadsideFlagEnabled)
            return;

        var permission = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>(); // 2) Check if app has permission to access location w/ app open
        if (permission != PermissionStatus.Granted)
        {
            // The OS may return a denial without showing a prompt again; the popup below covers
            // that case.
            permission = await Permissions.RequestAsync<Permissions.LocationWhenInUse>(); // 3) If not, can request permission again
        }

        // After a denial, "Ask me again" requests permission once more and sets the flag only if
        // it is granted. Cancel or a background tap leaves it unchanged.
        if (permission != PermissionStatus.Granted)
        {
            await _popupHelper.ShowPopup(new PopUpConfigModel()
            {
                Title = "Location Required",
                Description = "We cannot provide roadside assistance without a location",
                DescriptionTextType = TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                DeclineAction = ()=>
                {
                    _popupHelper.HidePopup();
                },               
                DeclineButtonTitle = AppResources.CancelButtonText,
                AcceptButtonTitle = "Ask me again",
                AcceptAction = async () =>
                {
                    _popupHelper.HidePopup();
                    // Writes to the captured local. The outer method has already returned by now,
                    // so only the check below reads it.
                    permission = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
                    if (permission == PermissionStatus.Granted)
                    {
                        HasLocationPermission = true;
                    }
                },
                AllowBackgroundTapToClose = true
            });
        }
        else
        {
            HasLocationPermission = true;
        }
    }

    private void ExecuteCall911Command()
    {
        LoggingService.LogEvent(LogEventNames.Call_911_Click, _logDetails, true);
        // Dials through the essentials wrapper after logging the click.
        _essentials.PlacePhoneCall("911");
    }

    private void ExecuteLogCallRoadsideNumberCommand()
    {
        // Records the click only; this command places no call.
        LoggingService.LogEvent(LogEventNames.Call_RoadsideNumber_Click, _logDetails, true);
    }

    private async Task ExecuteAccidentChecklistCommand()
    {
        LoggingService.LogEvent(LogEventNames.Roadside_Checklist_Click, _logDetails, true);
        // Logs before navigating, so the click is recorded even if the push fails.
        await _navigationService.PushViewModel<AccidentChecklistViewModel>();
    }
}
