// Back-end stand-in for the app's REST API: the automatic payment routes (IPaymentApi): enroll or
// change, remove, and the installment schedule. The rule it keeps: an eligible policy may enroll
// with a card or a bank account and a draft day from 1 to 28; while enrolled its installments fall
// due on the draft day of their month and its payment method is the EFT one of that account.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class AutoPayRoutes
{
    public const string NotEligible = "This policy cannot be enrolled in automatic payments.";
    public const string NotEnrolled = "This policy is not enrolled in automatic payments.";

    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/Payments/EnrollOrChangeAutoPay", (EnrollOrChangeAutoPayRequest request) => Enroll(store.Policy(request.PrimaryPolicyId), request));
        app.MapPost("/Payments/RemoveAutoPay", (RemoveAutoPayRequest request) => Remove(store.Policy(request.PrimaryPolicyId)));
        app.MapPost("/Payments/AutoPayScheduledInfo", (AutoPayScheduledInfoRequest request) => store.Policy(request.PolicyID) is { } policy
            ? Ok(new AutoPayScheduledInfoResponse { ScheduledInfo = Schedule(policy, request.DesiredDraftDay) })
            : Fail<AutoPayScheduledInfoResponse>(PolicyRoutes.PolicyNotFound));
    }

    private static AutoPayResponse Enroll(PolicyRecord policy, EnrollOrChangeAutoPayRequest request)
    {
        if (policy is null)
            return Refuse(PolicyRoutes.PolicyNotFound);
        var subData = policy.PolicyInfo.SubData ??= new();
        if (!subData.IsEnrolledInAutoPay && !subData.IsEligibleForAutoPayEnroll)
            return Refuse(NotEligible);
        if (request.DraftDay is < 1 or > 28)
            return Refuse("The draft day must be from 1 to 28.");
        var card = request.NewPaymentMethod == "AC";
        var number = card ? request.CreditCardPaymentInfo?.CreditCardNumber : request.ECheckPaymentInfo?.ECheckAccountNum;
        if (number is not { Length: >= 4 })
            return Refuse("The payment method is missing.");
        policy.AutoPay = new AutoPayAccount
        {
            Method = request.NewPaymentMethod, LastFour = number[^4..],
            AccountHolderName = card ? request.CreditCardPaymentInfo.CreditCardHolderName : request.ECheckPaymentInfo.ECheckAccountHolderName
        };
        subData.IsEnrolledInAutoPay = subData.IsEligibleForAutoPayChange = true;
        subData.DesiredDraftDay = request.DraftDay;
        SetPaymentMethod(policy, card ? "EFTCreditCard" : "EFTCheckingSavings", card ? "EFTCreditCard" : "EFTCheckingSavings");
        return Ok(new AutoPayResponse());
    }

    /// <summary>The policy goes back to direct bill.</summary>
    private static AutoPayResponse Remove(PolicyRecord policy)
    {
        if (policy is null)
            return Refuse(PolicyRoutes.PolicyNotFound);
        var subData = policy.PolicyInfo.SubData;
        if (subData?.IsEnrolledInAutoPay != true)
            return Refuse(NotEnrolled);
        policy.AutoPay = null;
        subData.IsEnrolledInAutoPay = subData.IsEligibleForAutoPayChange = false;
        subData.DesiredDraftDay = 0;
        SetPaymentMethod(policy, "Direct Bill", "DirectBill");
        return Ok(new AutoPayResponse());
    }

    private static void SetPaymentMethod(PolicyRecord policy, string method, string lineOfBusinessMethod)
    {
        policy.Billing.PaymentMethod = policy.PolicyInfo.CoreDetails.PaymentMethod = method;
        foreach (var line in policy.PolicyInfo.LineOfBusinesses ?? new())
            line.PaymentMethod = lineOfBusinessMethod;
    }

    /// <summary>
    /// The policy's installments. With a draft day (the one asked for, else the enrolled one) each
    /// falls due on that day of its month, its bill date moved with it.
    /// </summary>
    private static List<ScheduledInfo> Schedule(PolicyRecord policy, int desiredDraftDay)
    {
        var draftDay = desiredDraftDay > 0 ? desiredDraftDay : policy.PolicyInfo.SubData?.IsEnrolledInAutoPay == true ? policy.PolicyInfo.SubData.DesiredDraftDay : 0;
        if (draftDay is < 1 or > 28)
            return policy.Schedule;
        return policy.Schedule.Select(installment =>
        {
            var copy = JsonSerializer.Deserialize<ScheduledInfo>(JsonSerializer.Serialize(installment, Json), Json);
            var shift = new DateTime(installment.PremInvDate.Year, installment.PremInvDate.Month, draftDay) - installment.PremInvDate;
            copy.PremInvDate += shift;
            copy.BillDate += shift;
            return copy;
        }).ToList();
    }

    /// <summary>A failed answer; the client reads an auto-pay failure from Errors.</summary>
    private static AutoPayResponse Refuse(string message)
    {
        var response = Fail<AutoPayResponse>(message);
        response.Errors.Add(message);
        return response;
    }
}

/// <summary>The account an enrolled policy's automatic payments draw on: AC a card, AS a bank account.</summary>
public class AutoPayAccount
{
    public string Method { get; set; }
    public string LastFour { get; set; }
    public string AccountHolderName { get; set; }
}
