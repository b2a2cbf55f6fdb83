// Back-end stand-in for the app's REST API: the payment routes (IPaymentApi): history, saved
// methods, card and e-check payments (each lowers the balance and joins the history).
// The processor's rules: a new card number must pass the Luhn check, a new e-check's routing
// number must be one of a known bank (seed.json's banks), a saved method must be the policy's.
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments;
using SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Payments.Enums;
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
        app.MapPost("/Payments/ApplyCreditCardPayment", (ApplyCreditCardPaymentRequest request) => PayByCard(store, request));
        app.MapPost("/Payments/ApplyCreditCardSavePayment", (ApplyCreditCardSavePaymentRequest request) => PayByCard(store, request));
        app.MapPost("/Payments/ApplyECheckPayment", (ApplyECheckPaymentRequest request) => PayByECheck(store, request));
        app.MapPost("/Payments/ApplyECheckSavePayment", (ApplyECheckSavePaymentRequest request) => PayByECheck(store, request));
        app.MapPost("/Payments/CancelCreditCardPaymentInfo", (CanelCreditCardPaymentInfoRequest request) =>
            Forget(store.Policy(request.PolicyNumber)?.SavedCreditCards.RemoveAll(c => c.CustomerCCID == request.CustomerPayID)));
        app.MapPost("/Payments/CancelECheckPaymentInfo", (CancelECheckPaymentInfoRequest request) =>
            Forget(store.Policy(request.PolicyNumber)?.SavedEChecks.RemoveAll(c => c.CustomerACHID == request.CustomerPayID)));
        app.MapPost("/Payments/LookupBankName", (string routingNumber) => Results.Text(store.Banks.GetValueOrDefault(routingNumber?.Trim() ?? "") ?? ""));
    }

    public const string CardDeclined = "The card was declined.";
    public const string UnknownRoutingNumber = "The routing number is not one of a known bank.";
    public const string SavedMethodNotFound = "Saved payment method not found.";

    /// <summary>
    /// A card payment, with a saved card (CustomerPayID) or a new card number. The processor's rule:
    /// a new number whose check digit is wrong (Luhn) is declined. A new card is kept when
    /// CustomerPaySave is set, once the payment went through.
    /// </summary>
    public static ApplyPaymentResponse PayByCard(Store store, ApplyCreditCardPaymentRequest request)
    {
        var card = request.CreditCardPaymentInfo;
        var policy = store.Policy(request.PolicyId);
        var customer = request as ApplyCreditCardSavePaymentRequest;
        if (policy is not null && customer?.CustomerPayID is { } id && id != Guid.Empty)
        {
            if (!policy.SavedCreditCards.Any(c => c.CustomerCCID == id))
                return Fail<ApplyPaymentResponse>(SavedMethodNotFound);
        }
        else if (policy is not null && !HasValidCheckDigit(card?.CreditCardNumber))
            return Fail<ApplyPaymentResponse>(CardDeclined);
        var response = Pay(policy, card?.Amount ?? 0, "Credit Card");
        if (response.Successful && customer is { CustomerPaySave: true } && card.CreditCardNumber is { Length: >= 4 } number)
        {
            if (customer.CustomerPayDefault)
                policy.SavedCreditCards.ForEach(c => c.DefaultCard = false);
            policy.SavedCreditCards.Add(new SavedCreditCardInfo
            {
                CustomerCCID = Guid.NewGuid(), Policy = policy.PolicyNumber, CardHolderName = card.CreditCardHolderName,
                CardLastFour = number[^4..], CardType = card.CreditCardType, ZipCode = card.CreditCardZip, DefaultCard = customer.CustomerPayDefault,
                ExpirationMonth = card.CreditCardExpDate.Month, ExpirationYear = card.CreditCardExpDate.Year, EnteredDateTime = DateTime.Now
            });
        }
        return response;
    }

    /// <summary>
    /// An e-check payment, from a saved account (CustomerPayID) or a new one, whose routing number
    /// must be one of a known bank. A new account is kept when CustomerPaySave is set, once the
    /// payment went through.
    /// </summary>
    public static ApplyPaymentResponse PayByECheck(Store store, ApplyECheckPaymentRequest request)
    {
        var check = request.ECheckPaymentInfo;
        var policy = store.Policy(request.PolicyId);
        var customer = request as ApplyECheckSavePaymentRequest;
        if (policy is not null && customer?.CustomerPayID is { } id && id != Guid.Empty)
        {
            if (!policy.SavedEChecks.Any(c => c.CustomerACHID == id))
                return Fail<ApplyPaymentResponse>(SavedMethodNotFound);
        }
        else if (policy is not null && !store.Banks.ContainsKey(check?.ECheckRoutingNum?.Trim() ?? ""))
            return Fail<ApplyPaymentResponse>(UnknownRoutingNumber);
        var response = Pay(policy, check?.Amount ?? 0, "eCheck");
        if (response.Successful && customer is { CustomerPaySave: true } && check.ECheckAccountNum is { Length: >= 4 } account)
        {
            if (customer.CustomerPayDefault)
                policy.SavedEChecks.ForEach(c => c.DefaultAccount = false);
            policy.SavedEChecks.Add(new SavedECheckInfo
            {
                CustomerACHID = Guid.NewGuid(), Policy = policy.PolicyNumber, AccountName = check.ECheckAccountHolderName,
                FinancialInstitution = check.ECheckBankName, AccountLastFour = account[^4..], RoutingLastFour = check.ECheckRoutingNum.Trim()[^4..],
                AccountType = Enum.TryParse<BankAccountType>(check.AccountType, true, out var type) ? type : BankAccountType.Checking,
                DefaultAccount = customer.CustomerPayDefault, EnteredDateTime = DateTime.Now
            });
        }
        return response;
    }

    /// <summary>The Luhn check of a card number: digits only, every second one from the right doubled.</summary>
    private static bool HasValidCheckDigit(string number)
    {
        if (string.IsNullOrEmpty(number) || !number.All(char.IsDigit))
            return false;
        var sum = number.Reverse().Select((c, i) => (c - '0') * (i % 2 == 1 ? 2 : 1)).Sum(d => d > 9 ? d - 9 : d);
        return sum % 10 == 0;
    }

    /// <summary>Lowers the amount due and the balance, records the payment, answers a confirmation number.</summary>
    public static ApplyPaymentResponse Pay(PolicyRecord policy, decimal amount, string method)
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

    private static CancelPaymentsResponse Forget(int? removed) => removed > 0
        ? Ok(new CancelPaymentsResponse())
        : Fail<CancelPaymentsResponse>(SavedMethodNotFound);
}
