using Microsoft.Extensions.DependencyInjection;
using SyleVel.LorsaRio.Maui;
using SyleVel.LorsaRio.Models.Enums;
using SyleVel.LorsaRio.Shared.Client.Core.Services;
using SyleVel.LorsaRio.Shared.Client.Core.StateManagement;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;

namespace SyleVel.LorsaRio.MobileApps.Core.Helpers;

/// <summary>
/// Reads the terms of the policy in use (PolicyNumber, set when the policy data is loaded) from
/// the session state, where the service orchestrator keeps them by number and term.
/// </summary>
public static class PolicyHelpers
{
    public static string PolicyNumber { get; set; }

    public static Task<PolicyModel> GetPolicyByTerm(PolicyTerm term)
        => App.Services.GetService<StateManagerContainer>().Session.GetAsync<PolicyModel>(StateKey.Policy(PolicyNumber, term));

    /// <summary>The current term of the policy in use, else the default policy.</summary>
    public static async Task<PolicyModel> GetCurrentOrDefaultPolicy()
        => await GetPolicyByTerm(PolicyTerm.Current)
           ?? await App.Services.GetService<IServiceOrchestrator>().GetDefaultPolicyAsync() as PolicyModel;

    /// <summary>True when the active vehicles of the policies are of more than one type.</summary>
    public static bool HasMultipleVehicleTypes(IEnumerable<PolicyModel> policies)
        => policies?.Where(p => p?.Vehicles is not null)
               .SelectMany(p => p.Vehicles)
               .Where(v => v.IsRemoved != true)
               .Select(v => v.Type)
               .Distinct()
               .Count() > 1;
}
