using System.Reactive.Linq;
using CommunityToolkit.Maui.Converters;
using System.Reactive;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;
namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.IDCard
{
    /// <summary>
    /// View Model for IDCard View.
    /// </summary>
    public class IDCardViewModel : PolicyBaseViewModel
    {
        private ReactiveCommand<Unit, Unit> _openToSaveCommand;
        private VehicleModel _currentVehicle;
        private IDCardService _idCardSvc;
        /// <summary>
        /// Cancelled when the view disappears, so an error popup that has not yet started is not
        /// shown over a page the user has left.
        /// </summary>
        private CancellationTokenSource popUpCancelationToken = new CancellationTokenSource();
        private PolicyModel _tempTerm;
        public readonly ILoggingService _loggingService;
        private string _pdfResponse;

        /// <summary>
        /// PageRetry Command
        /// </summary>
        public Command PageRetryCommand { get; }
        /// <summary>
        /// Gets or sets a value indicating whether [show disclamer].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [show disclamer]; otherwise, <c>false</c>.
        /// </value>
        [Reactive]
        public bool ShowDisclamer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is busy.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is busy; otherwise, <c>false</c>.
        /// </value>
        [Reactive]
        public bool IsBusy { get; set; }

        /// <summary>
        /// Gets or sets the PDF path.
        /// </summary>
        /// <value>
        /// The PDF path.
        /// </value>
        [Reactive]
        public string PDF_Path { get; set; }

        /// <summary>
        /// Gets the open pdf to save command.
        /// </summary>
        /// <value>
        /// The open popup to save command.
        /// </value>
        public ReactiveCommand<Unit, Unit> OpenToSaveCommand
        {
            get => _openToSaveCommand;
            set
            {
                if (object.Equals(_openToSaveCommand, value))
                {
                    return;
                }

                _openToSaveCommand = value;
                this.RaisePropertyChanged(nameof(OpenToSaveCommand));
            }
        }
        /// <summary>
        /// Only the JALTARIX brands use "Claims"; all other brands show "Accident".
        /// </summary>
        public string ClaimsTitle => App.IsBrandJALTARIX || App.IsBrandJALTARIX360 ? "Claims" : "Accident";

        /// <summary>
        /// Gets or sets the gets or sets the current term. Term can be Current or Renewal term depending on business logic.
        /// </summary>
        /// <value>
        /// The current term.
        /// </value>
        private PolicyModel tempTerm
        {
            get => _tempTerm;
            set
            {
                if (object.Equals(_tempTerm, value))
                {
                    return;
                }

                _tempTerm = value;
                this.RaisePropertyChanged(nameof(tempTerm));
            }
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="IDCardViewModel" /> class.
        /// </summary>
        /// <param name="l">Logger</param>
        /// <param name="essentials">Essentials Wrapper</param>
        /// <param name="p">Popup Helper</param>
        /// <param name="n">Navigation</param>
        /// <param name="m">MessageCenter</param>
        /// <param name="c">ConnectivityChecks</param>
        /// <param name="idc">IDCard service.</param>
        public IDCardViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n, IMessagingCenterWrapper m, IConnectivityChecks c, IDCardService idc)
            : base(l, essentials, p, n, m, c, idc)
        {
            _idCardSvc = idc;
            _loggingService = l;

            OpenToSaveCommand = ReactiveCommand.CreateFromTask(ExecuteOpenToSaveCommand);
            PageRetryCommand = new Command(async () =>
            {
                await RetryDownload();
            });
        }
        private async Task RetryDownload()
        {
            // Retry uses the term chosen at load, the same one the popup's Retry uses.
            var term = tempTerm ?? CurrentTerm;
            if (_idCardSvc.PolicyAllowsIDCard(term))
            {
                await ExecuteDownload(term);
            }
        }

        /// <summary>
        /// Init Function
        /// </summary>
        /// <param name="initData"></param>
        /// <returns></returns>
        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);
            await LoadData(initData);
        }

        /// <summary>
        /// Loads the data in Init
        /// </summary>
        /// <param name="initData">NavModel</param>
        /// <returns></returns>
        private async Task LoadData(NavModel initData)
        {
            try
            {
                IsBusy = true;
                // Null when the navigation data is missing or is not a VehicleModel; the download
                // is still attempted with a null vehicle.
                _currentVehicle = initData?.Data as VehicleModel;

                // The disclaimer appears only for the Encompass brand, only in PA, NM or CT, and
                // only for PPA, PKG or PPPA products; every other combination hides it.
                ShowDisclamer = App.IsBrandEncompass && (Policy.State == "PA" || Policy.State == "NM" || Policy.State == "CT") && (Policy.Product == "PPA" || Policy.Product == "PKG" || Policy.Product == "PPPA");
                var state = await _stateManagerContainer.Session.GetAsync<bool>("DisplayRenewalPolicy");
                // The session flag picks which term the card is for; this same term is reused by
                // the error popup's Retry, so it must be set before any download starts.
                tempTerm = state ? RenewalTerm : CurrentTerm;
                if (_idCardSvc.PolicyAllowsIDCard(tempTerm))
                {
                    await ExecuteDownload(tempTerm);
                }
            }
            catch (Exception e)
            {
                _loggingService.LogException(e);
            }
            finally
            {
                // Cleared in finally so the busy state ends even when the download or the error
                // popup throws.
                IsBusy = false;
            }
        }
        private async Task ExecuteDownload(PolicyModel term)
        {
            _pdfResponse = await StartIDCardDownLoad(term, _currentVehicle);
            // An empty or whitespace response counts as a failed download; the old PDF_Path is
            // then left as it was.
            if (string.IsNullOrWhiteSpace(_pdfResponse))
            {
                await ShowErrorMessageForIDCards();
            }
            else
            {
                PDF_Path = _pdfResponse;
            }
        }
        /// <summary>
        /// Command Method to OpenPdf Files
        /// </summary>
        /// <returns>Task.</returns>
        protected async Task ExecuteOpenToSaveCommand()
        {
            // Nothing opens until a download has returned a path, so tapping save before that does
            // nothing.
            if (!string.IsNullOrEmpty(_pdfResponse))
            {
                await Service<IFileService>().OpenFile(_pdfResponse);
            }
        }
        public async Task ShowErrorMessageForIDCards()
        {
            try
            {
                // The token only stops the task from starting; once the popup is showing,
                // cancelling does not close it.
                await Task.Run(() =>
                {
                    return _popupHelper.ShowIDCardErrorPopup(new PopUpConfigModel()
                    {
                        DescriptionTextType = TextType.Text,
                        ButtonMode = Constants.PopUpButtonMode.TwoButtons,
                        UseIDCardErrorMessage = true,
                        AcceptAction = async () =>
                        {
                            HidePopup();

                            // Retry repeats the download for the term chosen at load, which may
                            // show this popup again on another failure.
                            if (tempTerm != null)
                            {
                                await ExecuteDownload(tempTerm);
                            }
                        },
                        DeclineAction = async () =>
                        {
                            HidePopup();
                            // Cancel leaves the page, since without a card there is nothing to
                            // show here.
                            await _navigationService.PopViewModel();
                        },
                        DeclineButtonTitle = "Cancel",
                        AcceptButtonTitle = "Retry",
                        AllowBackgroundTapToClose = false,
                        DialAction = () =>
                        {
                            _essentials.PlacePhoneCall(AppSettings.CustomerServicePhone);
                        }
                    });
                }, popUpCancelationToken.Token);
            }
            catch (OperationCanceledException)
            {
                Console.WriteLine("\nTasks cancelled: Page Dismissed");
            }
        }
        public override void ViewIsDisappearing(object sender, EventArgs e)
        {
            base.ViewIsDisappearing(sender, e);
            // The source is never replaced, so after the page first disappears any later error
            // popup from this instance is cancelled.
            popUpCancelationToken.Cancel();
        }
    }
}
