/*
 * Runs three token-based sign-ins, each through the matching ILoginService method: single sign-on,
 * quick-pay single sign-on and signing in as an insured. On success each one resolves the service
 * orchestrator and loads policy data, billing data and mortgage bill structures in that order. The
 * returned bool is the login outcome only; the results of the loading steps are not checked.
 */
using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Models.BusinessEntity;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;

namespace SyleVel.LorsaRio.Shared.Client.Features.Account.Login;

public class SingleSignOnViewModel : BaseViewModel, ISingleSignOnViewModel
{
    protected readonly ILoginService _loginService;
    protected readonly IServiceProvider _serviceProvider;
    /// <summary>
    /// Resolved again on each successful sign-in and null until the first one.
    /// </summary>
    protected IServiceOrchestrator _serviceOrchestrator;

    public SingleSignOnViewModel(
        ILoginService loginService,
        IServiceProvider serviceProvider)
    {
        _loginService = loginService;
        _serviceProvider = serviceProvider;
    }

    public async Task<bool> SingleSignOnAsync(SingleSignOnRequestModel request)
    {
        // A call while IsBusy is set returns false without calling the service.
        if (IsBusy)
            return false;

        IsBusy = true;

        GenericResponse response = await _loginService.SingleSignOnAsync(request);

        if (response.Successful)
        {
            _serviceOrchestrator = _serviceProvider.GetRequiredService<IServiceOrchestrator>();

            // Each step is awaited before the next starts, so billing data loads only after policy
            // data.
            await _serviceOrchestrator.PopulatePolicyData();
            await _serviceOrchestrator.PopulateBillingData();
            await _serviceOrchestrator.PopulateMortgageBillStructures();
        }

        return response.Successful;
    }

    public async Task<bool> SingleSignOnQuickPayAsync(SingleSignOnRequestModel request)
    {
        if (IsBusy)
            return false;

        IsBusy = true;

        GenericResponse response = await _loginService.SingleSignOnQuickPayAsync(request);

        if (response.Successful)
        {
            _serviceOrchestrator = _serviceProvider.GetRequiredService<IServiceOrchestrator>();

            await _serviceOrchestrator.PopulatePolicyData();
            await _serviceOrchestrator.PopulateBillingData();
            await _serviceOrchestrator.PopulateMortgageBillStructures();
        }

        return response.Successful;
    }

    public async Task<bool> LoginAsInsuredAsync(SingleSignOnRequestModel request)
    {
        if (IsBusy)
            return false;

        IsBusy = true;

        GenericResponse response = await _loginService.LoginAsInsuredAsync(request);

        if (response.Successful)
        {
            _serviceOrchestrator = _serviceProvider.GetRequiredService<IServiceOrchestrator>();

            await _serviceOrchestrator.PopulatePolicyData();
            await _serviceOrchestrator.PopulateBillingData();
            await _serviceOrchestrator.PopulateMortgageBillStructures();
        }

        return response.Successful;
    }
}
