/*
 * Displays one policy document as a local PDF and lets the user save and open it. Init reads the
 * document, the term and a contract flag from the navigation model, checks storage write
 * permission and then read permission, and asks the file service for a PDF path that the view
 * binds to. Each failure shows an error popup. Dismissing that popup also pops this screen,
 * because HidePopup is overridden to navigate back. The save command hands the same document and
 * flag to the file service.
 */
using System;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Newtonsoft.Json;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.MobileApps.Core.Resources;
using SyleVel.LorsaRio.MobileApps.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Features.Documents;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using ReactiveUI;
using ReactiveUI.Fody.Helpers;

namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Policies.Documents
{
    public class PolicyDocumentViewModel : PolicyBaseViewModel
    {
        /// <summary>
        /// Filled in the constructor from this.Service&lt;T&gt;(); the l argument goes only to the
        /// base constructor.
        /// </summary>
        private readonly ILoggingService _loggingService;
        private readonly IFileService _fileService;
        private PolicyDocumentModel _document1;
        private IPolicy _selectedPolicyTerm1;
        /// <summary>
        /// Backing field for _isContractDoc, which Init takes from NavModel.Flag1 and which is
        /// forwarded to both file-service calls.
        /// </summary>
        private bool _isContractDoc1;
        private ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> _saveDocumentCommand;

        private PolicyDocumentModel _document
        {
            get => _document1;
            set
            {
                if (Equals(_document1, value))
                {
                    return;
                }
                _document1 = value;
                this.RaisePropertyChanged();
            }
        }

        private IPolicy _selectedPolicyTerm
        {
            get => _selectedPolicyTerm1;
            set
            {
                if (Equals(_selectedPolicyTerm1, value))
                {
                    return;
                }
                _selectedPolicyTerm1 = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Comparing bools means that assigning the same flag again raises no notification.
        /// </summary>
        private bool _isContractDoc
        {
            get => _isContractDoc1;
            set
            {
                if (_isContractDoc1 == value)
                {
                    return;
                }
                _isContractDoc1 = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Gets or sets the web view source.
        /// </summary>
        /// <value>The web view source.</value>
        [Reactive]
        public string PDF_Path { get; set; }
        /// <summary>
        /// [Reactive] makes the setter raise property changes. The constructor sets the text before
        /// any load starts.
        /// </summary>
        [Reactive] public string LoadingText { get; set; }

        public PolicyDocumentViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
            IMessagingCenterWrapper m, IConnectivityChecks c,
            IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            // The page starts in Loading, so the view shows the loading layout until Init settles
            // the state.
            PageState = LayoutState.Loading;
            LoadingText = "Loading...";
            _loggingService = this.Service<ILoggingService>();
            _fileService = this.Service<IFileService>();
            Title = "Policy Document";
            SaveDocumentCommand = ReactiveCommand.CreateFromTask(ExecuteSaveDocumentCommand);
        }

        /// <summary>
        /// Gets or sets the save document command.
        /// </summary>
        /// <value>The save document command.</value>
        public ReactiveCommand<System.Reactive.Unit, System.Reactive.Unit> SaveDocumentCommand
        {
            get => _saveDocumentCommand;
            set
            {
                if (Equals(_saveDocumentCommand, value))
                {
                    return;
                }
                _saveDocumentCommand = value;
                this.RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Inits the specified initialize data.
        /// </summary>
        /// <param name="initData">The initialize data.</param>
        /// <returns><see cref="Task"/>.</returns>
        public override async Task Init(NavModel initData)
        {
            await base.Init(initData);


            if (initData != null)
            {
                var navModel = initData;

                // A null Flag1 counts as false, which marks a non-contract document.
                _isContractDoc = navModel?.Flag1 ?? false;

                if (navModel?.Data is PolicyDocumentModel documentModel)
                {
                    _document = documentModel;
                }

                if (navModel?.Policy is IPolicy policy)
                {
                    _selectedPolicyTerm = policy;
                }
            }
            else
            {
                // With no navigation data, or with no document as checked below, Init returns
                // without changing PageState or showing a popup.
                return;
            }

            if (_document == null)
            {
                return;
            }

            // Write permission is checked before read permission; a denial of either ends Init
            // with the error popup and the loading state cleared.
            var writeStatus = await _fileService.CheckPermissions<Permissions.StorageWrite>();
            if (writeStatus != PermissionStatus.Granted)
            {
                PageState = LayoutState.None;
                ShowError();
                return;
            }
            var readStatus = await _fileService.CheckPermissions<Permissions.StorageRead>();
            if (readStatus != PermissionStatus.Granted)
            {
                PageState = LayoutState.None;
                ShowError();
                return;
            }

            try
            {
                // The returned path becomes PDF_Path. A null, empty or whitespace result shows the
                // error and leaves PDF_Path unset.
                var pdfPath = await _fileService.SetPolicyDocPdfValue(_document, _isContractDoc, _selectedPolicyTerm);
                if (string.IsNullOrWhiteSpace(pdfPath))
                {
                    ShowError();
                    // This return still runs the finally block, which moves Loading to None.
                    return;
                }
                PDF_Path = pdfPath;
            }
            catch (Exception e)
            {
                // The Error state set here is kept by the finally block.
                PageState = LayoutState.Error;
                Console.WriteLine(e);
                ShowError();
            }
            finally
            {
                // A successful load and the blank-path return both end in None here.
                if (PageState != LayoutState.Error)
                    PageState = LayoutState.None;
            }
        }

        /// <summary>
        /// async void lets this void override await the pop. The base hide runs first, so the popup
        /// is closed before the screen is popped and the user returns to the previous screen.
        /// </summary>
        public override async void HidePopup()
        {
            base.HidePopup();
            await _navigationService.PopViewModel();
        }

        /// <summary>
        /// Saves and opens the current document.
        /// </summary>
        /// <returns><see cref="Task"/>.</returns>
        private async Task ExecuteSaveDocumentCommand()
        {
            // Uses the document and flag stored by Init. If Init returned before setting them, the
            // document passed is null.
            await _fileService.SaveAndOpenPolicyDocument(_document, _isContractDoc);
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        private void ShowError()
        {
            // AcceptAction points to the overridden HidePopup, so pressing OK closes the popup and
            // leaves this screen.
            _popupHelper.ShowPopup(new PopUpConfigModel
            {
                Title = AppResources.UnexpectedErrorOccured,
                DescriptionTextType = Microsoft.Maui.TextType.Text,
                ButtonMode = Constants.PopUpButtonMode.OneButton,
                AcceptAction = HidePopup,
                AcceptButtonTitle = "OK",
                AllowBackgroundTapToClose = true
            });
        }
    }
}
