// Back-end stand-in for the app's REST API: the payment routes (IPaymentApi): history, saved
// methods, card and e-check payments (each lowers the balance and joins the history), schedule.
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class PaymentRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/Payments/GetPaymentHistoryDetails", (string policyNumber) => store.Terms(policyNumber) is { Count: > 0 } terms
            ? Ok(new PaymentDetailsResponse { PaymentHistoryInfo = terms.SelectMany(t => t.PaymentHistory).OrderByDescending(h => h.PaymentDate).ToList() })
            : Fail<PaymentDetailsResponse>(PolicyRoutes.PolicyNotFound));
        app.MapPost("/Payments/LoadSavedPaymentsInfo", (string policyNumber) => store.Policy(policyNumber) is { } policy
            ? Ok(new LoadSavedPaymentsInfoResponse { SavedCreditCards = policy.SavedCreditCards, SavedEChecks = policy.SavedEChecks })
            : Fail<LoadSavedPaymentsInfoResponse>(PolicyRoutes.PolicyNotFound));
        app.MapPost("/Payments/ApplyCreditCardPayment", (ApplyCreditCardPaymentRequest request) => PayByCard(store, request, false));
        app.MapPost("/Payments/ApplyCreditCardSavePayment", (ApplyCreditCardSavePaymentRequest request) => PayByCard(store, request, true));
        app.MapPost("/Payments/ApplyECheckPayment", (ApplyECheckPaymentRequest request) => PayByECheck(store, request, false));
        app.MapPost("/Payments/ApplyECheckSavePayment", (ApplyECheckSavePaymentRequest request) => PayByECheck(store, request, true));
        app.MapPost("/Payments/CancelCreditCardPaymentInfo", (CanelCreditCardPaymentInfoRequest request) =>
            Forget(store.Policy(request.PolicyNumber)?.SavedCreditCards.RemoveAll(c => c.CustomerCCID == request.CustomerPayID)));
        app.MapPost("/Payments/CancelECheckPaymentInfo", (CancelECheckPaymentInfoRequest request) =>
            Forget(store.Policy(request.PolicyNumber)?.SavedEChecks.RemoveAll(c => c.CustomerACHID == request.CustomerPayID)));
        app.MapPost("/Payments/EnrollOrChangeAutoPay", (EnrollOrChangeAutoPayRequest request) => AutoPay(store.Policy(request.PrimaryPolicyId), true, request.DraftDay));
        app.MapPost("/Payments/RemoveAutoPay", (RemoveAutoPayRequest request) => AutoPay(store.Policy(request.PrimaryPolicyId), false, 0));
        app.MapPost("/Payments/LookupBankName", (string routingNumber) => Results.Text(store.Banks.GetValueOrDefault(routingNumber?.Trim() ?? "") ?? ""));
        app.MapPost("/Payments/AutoPayScheduledInfo", (AutoPayScheduledInfoRequest request) => store.Policy(request.PolicyID) is { } policy
            ? Ok(new AutoPayScheduledInfoResponse { ScheduledInfo = policy.Schedule })
            : Fail<AutoPayScheduledInfoResponse>(PolicyRoutes.PolicyNotFound));
    }

    internal static ApplyPaymentResponse PayByCard(Store store, ApplyCreditCardPaymentRequest request, bool save)
    {
        var card = request.CreditCardPaymentInfo;
        var policy = store.Policy(request.PolicyId);
        if (policy is not null && save && card?.CreditCardNumber is { Length: >= 4 } number)
            policy.SavedCreditCards.Add(new SavedCreditCardInfo
            {
                CustomerCCID = Guid.NewGuid(), Policy = policy.PolicyNumber, CardHolderName = card.CreditCardHolderName,
                CardLastFour = number[^4..], CardType = card.CreditCardType, ZipCode = card.CreditCardZip,
                ExpirationMonth = card.CreditCardExpDate.Month, ExpirationYear = card.CreditCardExpDate.Year, EnteredDateTime = DateTime.Now
            });
        return Pay(policy, card?.Amount ?? 0, "Credit Card");
    }

    internal static ApplyPaymentResponse PayByECheck(Store store, ApplyECheckPaymentRequest request, bool save)
    {
        var check = request.ECheckPaymentInfo;
        var policy = store.Policy(request.PolicyId);
        if (policy is not null && save && check?.ECheckAccountNum is { Length: >= 4 } account && check.ECheckRoutingNum is { Length: >= 4 } routing)
            policy.SavedEChecks.Add(new SavedECheckInfo
            {
                CustomerACHID = Guid.NewGuid(), Policy = policy.PolicyNumber, AccountName = check.ECheckAccountHolderName,
                FinancialInstitution = check.ECheckBankName, AccountLastFour = account[^4..], RoutingLastFour = routing[^4..], EnteredDateTime = DateTime.Now
            });
        return Pay(policy, check?.Amount ?? 0, "eCheck");
    }

    /// <summary>Lowers the amount due and the balance, records the payment, answers a confirmation number.</summary>
    private static ApplyPaymentResponse Pay(PolicyRecord policy, decimal amount, string method)
    {
        if (policy is null)
            return Fail<ApplyPaymentResponse>(PolicyRoutes.PolicyNotFound);
        if (amount <= 0)
            return Fail<ApplyPaymentResponse>("The payment amount must be more than zero.");
        var billing = policy.Billing;
        billing.CurrentAmountDue = Math.Max(0, (billing.CurrentAmountDue ?? 0) - amount);
        billing.MinimumAmountDue = Math.Max(0, (billing.MinimumAmountDue ?? 0) - amount);
        billing.RemainingBalanceAmount = (billing.RemainingBalanceAmount ?? 0) - amount;
        billing.LastPaymentAmount = amount;
        billing.LastPaymentReceivedDate = DateTime.Now;
        policy.PolicyInfo.CoreDetails.AmountDue = billing.CurrentAmountDue;
        policy.PolicyInfo.CoreDetails.RemainingBalance = billing.RemainingBalanceAmount;
        policy.PaymentHistory.Insert(0, new PaymentHistoryInfo
        {
            PolicyType = policy.PolicyInfo.CoreDetails.Product, PaymentAmount = amount, PaymentMethod = method, PaymentDate = DateTime.Now
        });
        return Ok(new ApplyPaymentResponse { ConfirmationNumber = $"{policy.PolicyNumber}-{policy.PaymentHistory.Count:D4}" });
    }

    private static AutoPayResponse AutoPay(PolicyRecord policy, bool enrolled, int draftDay)
    {
        if (policy is null)
            return Fail<AutoPayResponse>(PolicyRoutes.PolicyNotFound);
        var subData = policy.PolicyInfo.SubData ??= new();
        subData.IsEnrolledInAutoPay = enrolled;
        subData.DesiredDraftDay = draftDay;
        return Ok(new AutoPayResponse());
    }

    private static CancelPaymentsResponse Forget(int? removed) => removed > 0
        ? Ok(new CancelPaymentsResponse())
        : Fail<CancelPaymentsResponse>("Saved payment method not found.");
}
