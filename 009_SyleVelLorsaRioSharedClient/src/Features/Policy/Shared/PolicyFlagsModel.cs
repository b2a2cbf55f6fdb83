using SyleVel.LorsaRio.Models.BusinessEntity.Policy;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.Shared
{
    /// <summary>
    /// What the policy allows and what state it is in, as read from the policy response; the
    /// services set CanViewIdCards and IsEligibleForEndorsements after further calls.
    /// </summary>
    public class PolicyFlagsModel
    {
        public bool IsCancelled { get; set; }
        public bool IsLocked { get; set; }
        public bool IsExpired { get; set; }
        public bool ShowAsPaidInFull { get; set; }
        public bool? AreIdCardsAvailable { get; set; }
        public bool? CanViewIdCards { get; set; }
        public bool IsEligibleForEndorsements { get; set; }
        public bool IsEnrolledInAutoPay { get; set; }
        public bool CanEnrollInAutoPay { get; set; }
        public bool? CanChangeAutoPay { get; set; }
        public bool IsECheckPaymentAllowed { get; set; }
        public bool? CanEnrollInPaperlessBilling { get; set; }
        public bool? IsPaperlessBillingConsentPending { get; set; }
        public bool? MarketingOptOut { get; set; }
        public bool? EmailOptIn { get; set; }

        /// <summary>
        /// A policy counts as paid in full when nothing of its premium remains to be paid. The
        /// e-mail opt-in arrives as text ("Y" or "true" for yes).
        /// </summary>
        public static PolicyFlagsModel FromBusinessEntity(PolicyInfo info)
        {
            var core = info?.CoreDetails;
            var sub = info?.SubData;
            return new PolicyFlagsModel
            {
                IsCancelled = core?.IsPolicyCancelled ?? false,
                IsLocked = core?.IsPolicyLocked ?? false,
                IsExpired = core?.ExpirationDate < DateTime.Today,
                ShowAsPaidInFull = core?.RemainingBalance <= 0,
                AreIdCardsAvailable = sub?.IsEligibleForIDCards,
                IsEnrolledInAutoPay = sub?.IsEnrolledInAutoPay ?? false,
                CanEnrollInAutoPay = sub?.IsEligibleForAutoPayEnroll ?? false,
                CanChangeAutoPay = sub?.IsEligibleForAutoPayChange,
                IsECheckPaymentAllowed = sub?.IsEligibleForACHPayments ?? false,
                CanEnrollInPaperlessBilling = sub?.IsEligibleForEnrollGopaperless,
                IsPaperlessBillingConsentPending = sub?.IsGoPaperlessConsentPending,
                MarketingOptOut = sub?.MarketingOptOut,
                EmailOptIn = string.IsNullOrEmpty(sub?.EmailOptIn) ? null : sub.EmailOptIn is "Y" or "y" || bool.TryParse(sub.EmailOptIn, out var optIn) && optIn
            };
        }
    }
}
