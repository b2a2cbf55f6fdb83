/*
 * Lists the documents of a policy term and opens one on request. Init takes the document list and
 * the policy term from the navigation model. The command, created in the constructor, pushes the
 * single-document screen with the chosen document and the stored term, and shows a loading state
 * while that push is awaited. The term is held only in a private property, so it reaches the next
 * screen only through this command.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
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
    public class PolicyDocumentListViewModel : PolicyBaseViewModel
    {
        /// <summary>
        /// Backing field of the private _selectedPolicyTerm property, which holds the term passed
        /// on to the document screen.
        /// </summary>
        private IPolicy _selectedPolicyTerm1;
        private ReactiveUI.ReactiveCommand<PolicyDocumentModel, System.Reactive.Unit> _policyDocumentCommand;

        public PolicyDocumentListViewModel(ILoggingService l, IEssentialsWrapper essentials, IPopUpHelper p, INavigationService n,
            IMessagingCenterWrapper m, IConnectivityChecks c,
            IDCardService idc) : base(l, essentials, p, n, m, c, idc)
        {
            Title = "Document List";
            // CreateFromTask wraps the handler, so the command receives the tapped document as its
            // parameter.
            PolicyDocumentCommand = ReactiveUI.ReactiveCommand.CreateFromTask<PolicyDocumentModel>(ExecutePolicyDocumentCommand);
        }

        private IPolicy _selectedPolicyTerm
        {
            get => _selectedPolicyTerm1;
            set
            {
                // This is object.Equals, so the notification is skipped for the same reference,
                // for two nulls, or when the policy type's own Equals reports a match.
                if (Equals(_selectedPolicyTerm1, value))
                {
                    return;
                }
                _selectedPolicyTerm1 = value;
                this.RaisePropertyChanged();
            }
        }
        
        [Reactive]
        public List<PolicyDocumentModel> Documents { get; set; }
        
        /// <summary>
        /// Gets or sets the policy document command.
        /// </summary>
        /// <value>The policy document command.</value>
        public ReactiveUI.ReactiveCommand<PolicyDocumentModel, System.Reactive.Unit> PolicyDocumentCommand 
        {
            get => _policyDocumentCommand;
            set
            {
                if (Equals(_policyDocumentCommand, value)) 
                {
                    return;
                }
                _policyDocumentCommand = value;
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
                        
            // With a null initData, neither the list nor the term is set, and Documents stays as
            // it was.
            if (initData != null)
            {
                var navModel = initData;

                // Only a List<PolicyDocumentModel> or a subclass of it is accepted; any other
                // collection type leaves Documents unchanged.
                if (navModel?.Data is List<PolicyDocumentModel>) 
                {
                    Documents = (List<PolicyDocumentModel>)initData.Data;
                }
                
                // A Policy that is null or not an IPolicy keeps any term already stored.
                if (navModel?.Policy is IPolicy policy) 
                {
                    _selectedPolicyTerm = policy;
                }
            }                    
        }
    
        /// <summary>
        /// Opens the selected policy document.
        /// </summary>
        /// <returns><see cref="Task"/>.</returns>
        /// <param name="document">The selected document.</param>
        private async Task ExecutePolicyDocumentCommand(PolicyDocumentModel document)
        {
            // Loading stays on for the whole awaited push and is cleared afterwards.
            PageState = LayoutState.Loading;
            
            
            // The document goes in Data and the term in Policy, the two slots that
            // PolicyDocumentViewModel.Init reads.
            await _navigationService.PushViewModel<PolicyDocumentViewModel>(new NavModel
            {
                Data = document,
                Policy =_selectedPolicyTerm
            }, true);
            PageState = LayoutState.None;              
        }

        /// <summary>
        /// Shows the error.
        /// </summary>
        private void ShowError() 
        {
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
