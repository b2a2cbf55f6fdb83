using System.Globalization;
using SyleVel.LorsaRio.Models.BusinessEntity.Reinstatement;
using SyleVel.LorsaRio.Shared.Client.Models;

namespace SyleVel.LorsaRio.Shared.Client.Features.Policy.ReinstatementDetails
{
    /// <summary>
    /// What it takes to reinstate a cancelled policy: whether it may be reinstated, the amount due
    /// for that and the outstanding balance.
    /// </summary>
    public class ReinstatementDetailsModel : IFromBusinessEntity<GetReinstatementDetailsResponse, ReinstatementDetailsModel>
    {
        public bool IsEligible { get; set; }
        public decimal? OutstandingBalance { get; set; }
        public decimal? AmountDueToReinstate { get; set; }
        public DateTime? CancelationDate { get; set; }
        public DateTime? ReinstatementEffectiveDate { get; set; }
        public string NotificationMessage { get; set; }
        public int ReinstatementEligibilityDays { get; set; }

        /// <summary>
        /// The amount due arrives as text; text that is no number leaves AmountDueToReinstate null.
        /// </summary>
        public static ReinstatementDetailsModel FromBusinessEntity(GetReinstatementDetailsResponse entity)
        {
            return new ReinstatementDetailsModel
            {
                IsEligible = entity.IsEligible,
                OutstandingBalance = entity.OutStandingBalance,
                AmountDueToReinstate = decimal.TryParse(entity.AmountDueToReinstate, NumberStyles.Number | NumberStyles.AllowCurrencySymbol, CultureInfo.InvariantCulture, out var amount) ? amount : null,
                CancelationDate = entity.CancelledDate,
                ReinstatementEffectiveDate = entity.ReinstatementEffectiveDate,
                NotificationMessage = entity.NotificationMessage,
                ReinstatementEligibilityDays = entity.ReinstatementEligibilityDays
            };
        }
    }
}
