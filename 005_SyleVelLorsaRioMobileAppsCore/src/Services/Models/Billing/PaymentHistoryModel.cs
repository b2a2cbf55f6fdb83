/*
 * Holds one row of payment history for display. The static factory builds it from a
 * PaymentHistoryInfo business entity by copying the matching fields across.
 */
using SyleVel.LorsaRio.Models.BusinessEntity.Payments;
using System;

namespace Services.Models.Billing
{
    public class PaymentHistoryModel
    {
        public string Name { get; set; } = string.Empty;
        public string PolicyType { get; set; }
        public decimal PaymentAmount { get; set; }
        public string PaymentMethod { get; set; }
        public DateTime? Date { get; set; }
        public bool IsReinstatement { get; set; }
        /// <summary>
        /// Copies only the policy type, amount, method and payment date. Name keeps its
        /// empty-string default and IsReinstatement stays false, so the caller has to set those
        /// after the call.
        /// </summary>
        public static PaymentHistoryModel FromBusinessEntity(PaymentHistoryInfo phi)
        {
            var ret = new PaymentHistoryModel()
            {
                PolicyType = phi.PolicyType,
                PaymentAmount = phi.PaymentAmount,
                PaymentMethod = phi.PaymentMethod,
                Date = phi.PaymentDate
            };

            return ret;
        }
    }
}
