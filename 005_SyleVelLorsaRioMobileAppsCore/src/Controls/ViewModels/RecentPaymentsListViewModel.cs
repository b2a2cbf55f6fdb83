/*
 * Holds the data for a policy's recent payments list: a display name for the policy and the rows
 * to show. The constructor sets the name at once and then starts an async refinement that may
 * replace it later. GetCurrentPaymentHistoryData turns raw payment history into rows, putting
 * reinstatement and balance rows first, and assigns them on the main thread. ReinstatementDetails
 * must be set before that call for those rows to appear. Services come from App.Services and are
 * cached per instance.
 */
using PropertyChanged;
using SyleVel.LorsaRio.MobileApps.Core.Interfaces;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared;
using SyleVel.LorsaRio.Maui;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.History;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;
using System.Windows.Input;
using SyleVel.LorsaRio.MobileApps.Core.Helpers;
using SyleVel.LorsaRio.Shared.Client.Core;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.ApplicationModel;
using System;
using System.Linq;
using Services.Models.Billing;

namespace SyleVel.LorsaRio.MobileApps.Core.Controls.ViewModels;

[AddINotifyPropertyChangedInterface]
public class RecentPaymentsListViewModel
{
    /// <summary>
    /// Cache for Service&lt;T&gt;, keyed by the type name and filled on first request.
    /// </summary>
    private readonly Dictionary<string, object> _services = new();

    public ICommand? Command { get; set; }

    public List<PaymentHistoryModel>? MyRecentPayments { get; set; }
    public string PolicyNumber { get; set; }

    public string PolicyFriendlyName { get; set; }
    public ReinstatementDetailsModel? ReinstatementDetails { get; set; }

    private bool _isDashboard { get; set; }

    public readonly ILoggingService LoggingService;

    public RecentPaymentsListViewModel(IPolicy policy, bool isDashboard = false)
    {
        _isDashboard = isDashboard;
        // Resolved before the async load starts, because that method's catch block logs through
        // it.
        LoggingService = Service<ILoggingService>();

        if (policy != null)
        {
            PolicyNumber = policy.PolicyNumber;
            // Brands Encompass and JALTARIX360 always prefix the friendly type. Other brands
            // prefix it only when the policy has one vehicle type; otherwise the name starts at
            // "Policy".
            var friendlyTypePart = (App.IsBrandEncompass || App.IsBrandJALTARIX360 || isSingleVehicleType(policy)) ? policy.FriendlyType : "";
            // Trim removes the leading space when the type part is empty: " Policy (123)" becomes
            // "Policy (123)".
            PolicyFriendlyName = $"{friendlyTypePart} Policy ({PolicyNumber})".Trim();
            // Not awaited, so PolicyFriendlyName can change after the constructor returns.
            LoadVehiclePolicyRulesAsync(policy);
        }
        else
        {
            PolicyFriendlyName = "Policy ";
        }
    }

    /// <summary>
    /// Rows for an amount due to reinstate, only when the policy is eligible, and for a positive
    /// outstanding balance both use the cancellation date.
    /// </summary>
    public void GetCurrentPaymentHistoryData(List<HistoricPaymentModel> list)
    {
        var paymentCollectionToReturn = new List<PaymentHistoryModel>();
        if (ReinstatementDetails != null)
        {
            if (ReinstatementDetails?.AmountDueToReinstate > 0 && ReinstatementDetails.IsEligible)
            {
                paymentCollectionToReturn.Add(new PaymentHistoryModel
                {
                    PaymentAmount = ReinstatementDetails.AmountDueToReinstate.Value,
                    Date = ReinstatementDetails.CancelationDate,
                    Name = "Reinstate Policy"
                });
            }
            if (ReinstatementDetails?.OutstandingBalance != null)
            {
                if (ReinstatementDetails?.OutstandingBalance > 0)
                {
                    paymentCollectionToReturn.Add(new PaymentHistoryModel
                    {
                        PaymentAmount = ReinstatementDetails.OutstandingBalance.Value,
                        Date = ReinstatementDetails.CancelationDate,
                        Name = "Outstanding Balance"
                    });
                }
            }
        }

        // The cap applies only to history rows. Example: on the dashboard, with both reinstatement
        // rows and ten payments, 2 + 2 = 4 rows are shown.
        var take = _isDashboard ? 2 : 24;
        if (paymentCollectionToReturn.Any())
        {
            // A null list adds no history rows here and keeps the reinstatement rows.
            paymentCollectionToReturn.AddRange(list?.OrderByDescending(d => d.Date).Take(take).Select(p => new PaymentHistoryModel()
            {
                PaymentAmount = p.Amount,
                Date = p.Date,
                PaymentMethod = p.Method
            }) ?? []);
        }
        else
        {
            // Without reinstatement rows, a null list leaves the result, and so MyRecentPayments,
            // null.
            paymentCollectionToReturn = list?.OrderByDescending(d => d.Date).Take(take).Select(p => new PaymentHistoryModel()
            {
                PaymentAmount = p.Amount,
                Date = p.Date,
                PaymentMethod = p.Method
            }).ToList();
        }
        
        // Assigned on the main thread, since the property change notifies the UI.
        MainThread.BeginInvokeOnMainThread(() =>
        {
            MyRecentPayments = paymentCollectionToReturn;
        });
    }

    /// <summary>
    /// Wraps the one policy in a collection for PolicyHelpers.HasMultipleVehicleTypes. If the
    /// policy is not a PolicyModel, the collection holds null.
    /// </summary>
    private bool isSingleVehicleType(IPolicy policy)
    {
        ObservableCollection<PolicyModel> ObPolicys = new ObservableCollection<PolicyModel>();
        ObPolicys.Add(policy as PolicyModel);
        return !PolicyHelpers.HasMultipleVehicleTypes(ObPolicys);
    }

    /// <summary>
    /// Resolves T once per instance and then returns the cached value; a null result from
    /// GetService is cached as well.
    /// </summary>
    protected T Service<T>() where T : class
    {
        var key = typeof(T).ToString();
        if (_services.ContainsKey(key) == false)
        {
            _services.Add(key, App.Services.GetService<T>());
        }
        return (T)_services[key];
    }

    /// <summary>
    /// async void means exceptions escape to the caller's context; the try block guards the body,
    /// the feature-flag await included.
    /// </summary>
    private async void LoadVehiclePolicyRulesAsync(IPolicy policy)
    {
        try
        {
            var isCVFeatureEnabled = await Service<IFeatureChecker>().IsEnabledAsync("EnableCVPolicy");
            // When the feature flag is on and the product is CV (any case), this name replaces the
            // one from the constructor.
            if (isCVFeatureEnabled && policy.Product.Equals("CV", StringComparison.OrdinalIgnoreCase))
            {
                PolicyFriendlyName = $"Commercial Vehicle Policy ({PolicyNumber})".Trim();
            }
            else
            {
                var rvTypes = Shared.Client.Core.Constants.RecreationalVehicleProducts;
                // True when any vehicle that is not marked removed has a type in the recreational
                // product list.
                var onlyBoatsAndRVs = policy.AsPolicy().Vehicles
                    .Where(a => a.IsRemoved != true)
                    .Any(a => rvTypes.Contains(a.Type));

                // Several vehicle types give a name with no type prefix. A single type gets the RV
                // name only when a recreational vehicle is present; otherwise the constructor's
                // name stays.
                if (!isSingleVehicleType(policy))
                {
                    PolicyFriendlyName = $"Policy ({PolicyNumber})".Trim();
                }
                else
                {
                    if (onlyBoatsAndRVs)
                    {
                        PolicyFriendlyName = $"RV Policy ({PolicyNumber})".Trim();
                    }
                }
            }
        }
        catch (Exception e)
        {
            LoggingService.LogException(e);
        }
    }
}
