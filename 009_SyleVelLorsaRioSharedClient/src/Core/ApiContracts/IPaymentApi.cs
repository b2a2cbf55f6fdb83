/*
 * Covers payment work: history, saved methods and their removal, card or e-check payments with or
 * without saving the method, reinstatement payments, autopay enrollment, change and removal,
 * schedule lookup, and bank-name lookup by routing number. Every method here except
 * LookupBankNameAsync returns ApiResponse<T>. Simple arguments that are not named in a route go
 * into the query string.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Notifications;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Request;
using SyleVel.LorsaRio.Models.BusinessEntity.Payments.Response;
using Refit;

namespace SyleVel.LorsaRio.Shared.Client.Core.ApiContracts
{
  public interface IPaymentApi
  {

    [Get("/Payments/GetPaymentHistoryDetails")]
    Task<ApiResponse<PaymentDetailsResponse>> GetPaymentHistoryAsync(string policyNumber);

    /// <summary>
    /// This is a POST, but policyNumber is a plain string with no [Body], so Refit puts it in the
    /// query string and sends no body.
    /// </summary>
    [Post("/Payments/LoadSavedPaymentsInfo")]
    Task<ApiResponse<LoadSavedPaymentsInfoResponse>> GetSavedPaymentMethodsAsync(string policyNumber);

    [Post("/Payments/CancelCreditCardPaymentInfo")]
    Task<ApiResponse<CancelPaymentsResponse>> DeleteSavedCreditCardAsync(CanelCreditCardPaymentInfoRequest request);

    [Post("/Payments/CancelECheckPaymentInfo")]
    Task<ApiResponse<CancelPaymentsResponse>> DeleteSavedECheckAsync(CancelECheckPaymentInfoRequest request);

    [Post("/Payments/ApplyCreditCardPayment")]
    Task<ApiResponse<ApplyPaymentResponse>> ApplyCreditCardPaymentAsync(ApplyCreditCardPaymentRequest request);

    [Post("/Payments/ApplyCreditCardSavePayment")]
    Task<ApiResponse<ApplyPaymentResponse>> ApplyCreditCardPaymentAndSaveMethodAsync(ApplyCreditCardSavePaymentRequest request);

    /// <summary>
    /// Reinstatement payments post under /Reinstatement instead of /Payments, and each uses its own
    /// request type.
    /// </summary>
    [Post("/Reinstatement/ApplyCreditCardPayment")]
    Task<ApiResponse<ApplyPaymentResponse>> ApplyCreditCardReinstatementPaymentAsync(ApplyReinstatementCreditCardPaymentRequest request);

    [Post("/Payments/ApplyECheckPayment")]
    Task<ApiResponse<ApplyPaymentResponse>> ApplyECheckPaymentAsync(ApplyECheckPaymentRequest request);

    [Post("/Payments/ApplyECheckSavePayment")]
    Task<ApiResponse<ApplyPaymentResponse>> ApplyECheckPaymentAndSaveMethodAsync(ApplyECheckSavePaymentRequest request);

    [Post("/Reinstatement/ApplyECheckPayment")]
    Task<ApiResponse<ApplyPaymentResponse>> ApplyECheckReinstatementPaymentAsync(ApplyReinstatementECheckPaymentRequest request);

    [Post("/Payments/EnrollOrChangeAutoPay")]
    Task<ApiResponse<AutoPayResponse>> UpdateAutoPayAsync(EnrollOrChangeAutoPayRequest request);

    [Post("/Payments/RemoveAutoPay")]
    Task<ApiResponse<AutoPayResponse>> RemoveAutoPayAsync(RemoveAutoPayRequest request);

    [Post("/Payments/AutoPayScheduledInfo")]
    Task<ApiResponse<AutoPayScheduledInfoResponse>> GetPaymentScheduleAsync(AutoPayScheduledInfoRequest request);

    /// <summary>
    /// Returns Task&lt;string&gt; without ApiResponse, so Refit throws ApiException on a
    /// non-success status instead of returning it; routingNumber goes into the query string.
    /// </summary>
    [Post("/Payments/LookupBankName")]
    Task<string> LookupBankNameAsync(string routingNumber);
  }
}
