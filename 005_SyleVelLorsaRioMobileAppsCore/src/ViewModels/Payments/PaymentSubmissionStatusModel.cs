namespace SyleVel.LorsaRio.MobileApps.Core.ViewModels.Payments;

/// <summary>
/// Represents the status of a payment submission, indicating whether it is a reinstatement and if the payment was successful.
/// </summary>
public class PaymentSubmissionStatusModel
{
    /// <summary>
    /// True when the submission was made for a cancelled policy being reinstated rather than an
    /// ordinary payment.
    /// </summary>
    public bool IsReinstatement { get; set; }

    public bool IsPaymentSubmissionSuccessful { get; set; }
}
