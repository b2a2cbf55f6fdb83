namespace SyleVel.LorsaRio.MobileApps.Core.Views.ContentViews.Models
{
    /// <summary>
    /// Only two visual styles exist for card buttons.
    /// </summary>
    public enum ButtonType
    {
        Link,
        Regular
    }

    /// <summary>
    /// Enum values carry no explicit numbers, so reordering or inserting members shifts the
    /// underlying integers of every later member.
    /// </summary>
    public enum NotificationType
    {
        PaymentDue,
        MultiplePaymentsDue,
        ReinstatementCard,
        ReinstatementCancelled,
        ReinstatementSuccess,
        ReinstatementNotEligable,
        ReinstateCurrentPolicy,
        GetNewQuote,
        ESign,
        ESignNoDaysLeft,
        ESignPastDue,
        ESignTimeout,
        ESignCancel,
        ESignComplete,
        ESignRequired,
        ESignDeclined,
        ReinstatementEligable,
        RoadsideInProgress,
        PolicyLapsed,
        PreviousTermBalanceDue,
        CurrentPolicy,
        PolicyExpired,
        GoPaperless,
        RenewalTerm
    };

}
