/*
 * Carries a bind request. Caller token and identity fields sit at the top level, and a nested
 * BindPaymentInfo holds the chosen pay plan, the amounts and the autopay draft schedule.
 */
using SyleVel.LorsaRio.Models.Enums;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote
{
    [Serializable]
    public class ProcessBindRequest
    {
        public string pgToken { get; set; }
        public string userName { get; set; }
        public string applicationName { get; set; }
        public int employeeNumber { get; set; }
        public string baseUrl { get; set; }
        public BindPaymentInfo bindPaymentInfo { get; set; }
    }
    public class BindPaymentInfo
    {
        public string payPlanType { get; set; }
        public decimal downPaymentAmount { get; set; }
        public decimal totalTermPremium { get; set; }
        public bool isAutoPay { get; set; }
        public int draftDay { get; set; }
        /// <summary>
        /// Non-nullable, so an unset first draft date stays DateTime.MinValue instead of null.
        /// </summary>
        public DateTime firstDraftDate { get; set; }
    }
}
