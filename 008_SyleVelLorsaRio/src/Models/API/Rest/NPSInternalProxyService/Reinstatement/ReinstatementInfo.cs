/*
 * Flattened reinstatement status carried as the Value of GetReinstatementDetailsResponse. It
 * mirrors ReinstatementDetails under different names, such as IsEnabled for Enabled and
 * TransactionCode for Transcode, and keeps AmountDue as text rather than decimal, so mapping
 * between them is field by field.
 */
using System.Collections.Generic;
using System.Net.Http;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Reinstatement
{
    /// <summary>
    /// Reinstatement Info
    /// </summary>
    public class ReinstatementInfo
    {
        public List<string> Messages { get; set; }
        public bool IsEligible { get; set; }
        public bool IsEnabled { get; set; }
        public bool IsFlatCancelPaymentAvailable { get; set; }
        public bool ShouldReinstateWithLapse { get; set; }
        public bool ShouldReinstateWithoutLapse { get; set; }
        public string AmountDue { get; set; }
        public string TransactionCode { get; set; }
        public bool IsWithLapse { get; set; }
        public bool IsNonSufficientFundsRestricted { get; set; }
        public int ReinstatementEligibilityDays { get; set; }
    }
}
