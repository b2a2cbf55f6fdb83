// Back-end stand-in for the app's REST API: the reinstatement routes (IPolicyApi's details,
// IPaymentApi's reinstatement payments). A cancelled policy's reinstatement terms are kept with
// it in the store; a card or e-check payment of at least the amount due to reinstate, with the
// statement of no loss, reinstates it: the policy is active again and nothing is due to reinstate.
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Reinstatement;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class ReinstatementRoutes
{
    public const string NoReinstatement = "The policy has no reinstatement details.";
    public const string NotEligible = "The policy cannot be reinstated.";
    public const string NoLossStatementMissing = "The statement of no loss is required to reinstate the policy.";
    public const string LessThanReinstatementAmount = "The payment is less than the amount due to reinstate the policy.";

    public static void Map(WebApplication app, Store store)
    {
        app.MapGet("/Reinstatement/GetReinstatementDetails", (string policyNumber) => store.Policy(policyNumber) is not { } policy
            ? Fail<GetReinstatementDetailsResponse>(PolicyRoutes.PolicyNotFound)
            : policy.Reinstatement is { } details ? Ok(details) : Fail<GetReinstatementDetailsResponse>(NoReinstatement));
        app.MapPost("/Reinstatement/ApplyCreditCardPayment", (ApplyReinstatementCreditCardPaymentRequest request) =>
            Reinstate(store.Policy(request.PolicyId), request.ReinstatementPaymentInfo, request.CreditCardPaymentInfo?.Amount ?? 0,
                () => PaymentRoutes.PayByCard(store, request)));
        app.MapPost("/Reinstatement/ApplyECheckPayment", (ApplyReinstatementECheckPaymentRequest request) =>
            Reinstate(store.Policy(request.PolicyId), request.ReinstatementPaymentInfo, request.ECheckPaymentInfo?.Amount ?? 0,
                () => PaymentRoutes.PayByECheck(store, request)));
    }

    /// <summary>Takes the payment, then reinstates the policy, when its reinstatement terms are met.</summary>
    private static ApplyPaymentResponse Reinstate(PolicyRecord policy, ReinstatementPaymentInfo info, decimal amount, System.Func<ApplyPaymentResponse> pay)
    {
        if (policy is null)
            return Fail<ApplyPaymentResponse>(PolicyRoutes.PolicyNotFound);
        var terms = policy.Reinstatement;
        if (terms is not { IsEligible: true } || info is not { IsReinstate: true })
            return Fail<ApplyPaymentResponse>(NotEligible);
        if (!info.StatementOfNoLoss && !info.StatementOfNoLossOverride)
            return Fail<ApplyPaymentResponse>(NoLossStatementMissing);
        if (amount < AmountDue(terms))
            return Fail<ApplyPaymentResponse>(LessThanReinstatementAmount);
        var response = pay();
        if (!response.Successful)
            return response;
        var core = policy.PolicyInfo.CoreDetails;
        core.PolicyStatus = policy.Billing.Status = "Active";
        core.IsPolicyCancelled = false;
        terms.IsEligible = false;
        terms.AmountDueToReinstate = "0";
        terms.ReinstatementEffectiveDate = info.ReinstateDateEffective;
        return response;
    }

    private static decimal AmountDue(GetReinstatementDetailsResponse terms) =>
        decimal.TryParse(terms.AmountDueToReinstate, NumberStyles.Number, CultureInfo.InvariantCulture, out var amount) ? amount : 0;
}
