/*
 * Declares the view-model contract for making a payment. It holds the payment state, amount and
 * reinstatement models, saved payment methods, the next installment, an endorsement billing
 * summary and a PDF stream, with IsEndorsementPaymentFlow flagging the endorsement path. Members
 * cover initialization, saving and clearing state, loading, adding and deleting saved methods,
 * submitting amounts and the payment, and producing a document.
 */
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using SyleVel.LorsaRio.Shared.Client.Core.ViewModels;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Methods;
using SyleVel.LorsaRio.Shared.Client.Features.Payments.Schedule;
using System.ComponentModel;
using System.IO;
using SyleVel.LorsaRio.Models.BusinessEntity.Endorsements.Response;
using SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails;

namespace SyleVel.LorsaRio.Shared.Client.Features.Payments.Apply
{
    public interface IApplyPaymentViewModel : IBaseViewModel, INotifyPropertyChanged
    {
        PaymentModel PaymentState { get; set; }
        ReinstatementDetailsModel ReinstatementDetails { get; set; }
        PaymentAmountModel AmountModel { get; set; }
        ReinstatementAmountModel ReinstatementAmountModel { get; set; }
        ObservableCollection<PaymentMethodModel> PaymentMethods { get; set; }
        ScheduledInstallmentModel NextInstallment { get; set; }
        bool HasMaxSavedPaymentMethods { get; }
        Stream PDF { get; set; }
        BillingSummaryBundleInfo EndorsementBillingSummary { get; set; }
        bool IsEndorsementPaymentFlow { get; set; }
        /// <summary>
        /// Both parameters are optional: policyId is null and isQuickPay is false when a caller
        /// passes nothing.
        /// </summary>
        Task InitializeAsync(int? policyId = null, bool isQuickPay = false);
        Task SaveStateAsync();
        Task<bool> GetSavedPaymentMethodsAsync();
        Task<bool> SubmitNewPaymentMethodAsync();
        Task<bool> DeleteSavedPaymentMethodAsync(PaymentMethodModel paymentMethod);
        Task SubmitAmountAsync();
        Task SubmitReinstatementAmountAsync();
        /// <summary>
        /// Returns success and the confirmation number together as a named tuple.
        /// </summary>
        Task<(bool success, string confirmationNumber)> SubmitPaymentAsync();
        Task ClearPaymentState();
        /// <summary>
        /// Takes a company and a confirmation number and returns success plus a MemoryStream. That
        /// stream is separate from the settable PDF property.
        /// </summary>
        Task<(bool, MemoryStream)> GenerateDocumentFromAPI(string Company, string ConfirmationNumber);
        Task<bool> GetEndorsementBillingSummary();
    }
}
