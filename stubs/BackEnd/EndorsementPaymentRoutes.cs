// Back-end stand-in for the app's REST API: the payment of a policy change (IEndorsementApi's
// payment routes, called by the shared client's payment service when the payment names an
// endorsement bundle). The payment is applied to the policy as the payment routes apply any
// payment (balance, history, a saved method); each bundle, named by the request's document id, is
// paid once.
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Builder;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using static BackEnd.BackEndServer;

namespace BackEnd;

public static class EndorsementPaymentRoutes
{
    public static void Map(WebApplication app, Store store)
    {
        app.MapPost("/Endorsement/ApplyCreditCardPayment", (ApplyCreditCardPaymentRequest request) =>
            PayBundle(store, request.DocumentId, () => PaymentRoutes.PayByCard(store, request)));
        app.MapPost("/Endorsement/ApplyCreditCardSavePayment", (ApplyCreditCardSavePaymentRequest request) =>
            PayBundle(store, request.DocumentId, () => PaymentRoutes.PayByCard(store, request)));
        app.MapPost("/Endorsement/ApplyCheckPayment", (ApplyECheckPaymentRequest request) =>
            PayBundle(store, request.DocumentId, () => PaymentRoutes.PayByECheck(store, request)));
        app.MapPost("/Endorsement/ApplyCheckSavePayment", (ApplyECheckSavePaymentRequest request) =>
            PayBundle(store, request.DocumentId, () => PaymentRoutes.PayByECheck(store, request)));
    }

    private static EndorsementPaymenConfirmationResponse PayBundle(Store store, string bundleId, Func<ApplyPaymentResponse> pay)
    {
        if (string.IsNullOrWhiteSpace(bundleId))
            return Fail<EndorsementPaymenConfirmationResponse>("The payment names no policy change.");
        if (store.BundlePayments.ContainsKey(bundleId))
            return Fail<EndorsementPaymenConfirmationResponse>("That policy change is paid already.");
        var paid = pay();
        if (!paid.Successful)
            return new EndorsementPaymenConfirmationResponse { Messages = new List<string>(paid.Messages) };
        store.BundlePayments[bundleId] = paid.ConfirmationNumber;
        return Ok(new EndorsementPaymenConfirmationResponse { PaymentConfirmationInfo = new PaymentConfirmationInfo { ConfirmationNumber = paid.ConfirmationNumber } });
    }
}
