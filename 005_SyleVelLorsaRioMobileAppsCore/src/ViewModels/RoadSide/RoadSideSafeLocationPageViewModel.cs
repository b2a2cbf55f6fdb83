/*
 * Answers a yes/no choice in the roadside flow. "No" pushes the call-911 view model, while "yes"
 * builds a new questions service with an empty customer service request, loads the shared question
 * data and pushes the initial-questions view model with that service as its parameter. Each
 * command is created on first access and cached.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using SyleVel.LorsaRio.ExternalServices.RoadsideAssistance;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.RoadSide;

public class RoadSideSafeLocationPageViewModel : PolicyBaseViewModel
{
    private ICommand _noCallCommand;
    /// <summary>
    /// The ??= keeps one command instance, so repeated binding reads get the same object.
    /// </summary>
    public ICommand OnNoCommand => _noCallCommand ??= new Command(ExecuteOnNoCommand);
    private ICommand _yesCommand;
    public ICommand OnYesCommand => _yesCommand ??= new Command(ExecuteOnYesCommand);

    public RoadSideSafeLocationPageViewModel(ILoggingService l, IEssentialsWrapper essentials,
        IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
        : base(l, essentials, p, n, m, c, idc) { }

    private async void ExecuteOnNoCommand() { await _navigationService.PushViewModel<RoadSideCall911ViewModel>(true, false, false); }

    private async void ExecuteOnYesCommand()
    {
        var questionsService = new RoadSideQuestionsService();
        questionsService.CustomerServiceRequest = new NsdCustomerServiceRequest();
        // Awaited before Questions is read, so the list is taken only after the fill call
        // finishes.
        await RoadSideQuestionsData.FillKestionKeyAsync();
        questionsService.Questions = RoadSideQuestionsData.Questions;
        await _navigationService.PushViewModel<RoadsideInitialQuestionsViewModel>(questionsService, true, false, false);
    }
}
