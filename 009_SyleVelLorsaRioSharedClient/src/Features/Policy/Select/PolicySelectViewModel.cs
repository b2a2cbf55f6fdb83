/*
 * Builds the list of policies a user can switch between and moves the session to the chosen one.
 * InitializeAsync reads the policy terms saved in session, keeps one term per policy number and
 * loads that term's policy from session. SelectPolicyAsync writes the new policy number into the
 * session user. It then reloads billing data and mortgage billing data through the orchestrator,
 * in that order, stopping at the first failure.
 */
using Microsoft.Extensions.Logging;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Account.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Terms;
using SyleVel.Extensions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Select
{
    public class PolicySelectViewModel : BaseViewModel, IPolicySelectViewModel
    {
        private StateManagerContainer _state;

        private IServiceOrchestrator _serviceOrchestrator;

        protected readonly ILogger<PolicySelectViewModel> logger;

        public ObservableCollection<IPolicy> Policies { get; set; }

        public PolicySelectViewModel(ILoggerFactory loggerFactory, StateManagerContainer state, IServiceOrchestrator serviceOrchestrator)
        {
            _state = state;
            _serviceOrchestrator = serviceOrchestrator;
            logger = loggerFactory.CreateLogger<PolicySelectViewModel>();
        }

        public async Task InitializeAsync()
        {
            List<PolicyTermModel> terms = await _state.Session.GetAsync<List<PolicyTermModel>>("Terms");
            // A lower index wins, so a policy with both Current and Future terms shows its Future
            // term. A term missing from this list gets IndexOf -1 and sorts ahead of Future.
            List<PolicyTerm> priority = new List<PolicyTerm>
            {
                PolicyTerm.Future,
                PolicyTerm.Twin,
                PolicyTerm.Current
            };
            // GroupBy keeps the order in which policy numbers first appear, and Task.WhenAll
            // returns results in that order while the session reads run together. The Terms list
            // must already be in session, because a null list throws here.
            IPolicy[] policies = await Task.WhenAll(terms.GroupBy((PolicyTermModel t) => t.PolicyNumber)
                                                    .Select((IGrouping<string, PolicyTermModel> tgroup) => tgroup.OrderBy((PolicyTermModel t) => priority.IndexOf(t.PolicyTerm)).First())
                                                    .ToList()
                                                    .Select(async (PolicyTermModel t) => await _state.Session.GetAsync<IPolicy>(StateKey.Policy(t.PolicyNumber, t.PolicyTerm))));

            Policies = new ObservableCollection<IPolicy>(policies);
        }

        public async Task<bool> SelectPolicyAsync(string policyNumber)
        {
            AuthenticatedUserModel user = await _state.Session.GetAsync<AuthenticatedUserModel>("User");
            // Choosing the policy the user already has returns true without reloading anything.
            if (policyNumber != user.PolicyNumber)
            {
                user.PolicyNumber = policyNumber;
                // The session user is saved before any data loads, so it holds the new number even
                // when a later load fails and false is returned.
                await _state.Session.SetAsync("User", user);
                GenericResponse billingResponse = await _serviceOrchestrator.PopulateBillingData();
                IsBusy = billingResponse.Successful;
                Messages.AddRange(billingResponse.Messages);
                if (!billingResponse.Successful)
                {
                    logger.LogCritical("An unexpected error has occured loading billing data. Messages {messages}; Errors {errors}", Messages, billingResponse.InternalErrors);
                    IsBusy = false;
                    return false;
                }
                // Mortgage data loads only after billing succeeds; Messages gathers both calls'
                // messages, and the critical log includes all of them.
                GenericResponse mortgageResponse = await _serviceOrchestrator.PopulateMortgageBillStructures();
                IsBusy = mortgageResponse.Successful;
                Messages.AddRange(mortgageResponse.Messages);
                if (!mortgageResponse.Successful)
                {
                    logger.LogCritical("An unexpected error has occured loading mortgage billing data. Messages {messages}; Errors {errors}", Messages, mortgageResponse.InternalErrors);
                    IsBusy = false;
                    return false;
                }
            }
            return true;
        }
    }
}
