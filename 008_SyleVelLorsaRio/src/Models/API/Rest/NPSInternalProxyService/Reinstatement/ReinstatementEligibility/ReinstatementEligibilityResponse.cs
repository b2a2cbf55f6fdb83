/*
 * Describes the answer to a reinstatement eligibility check. ReinstatementEligibilityResponse is
 * an envelope whose Value is a ReinstatementDetails. That object nests a
 * ModToModReinstatementEligibilityInfo, which splits its figures between an expired policy and a
 * renewal policy, each with its own id, amount due, messages, cancel flag and cancel date. Lists
 * and the nested object start null, so readers must check them before use.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Json;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Reinstatement.ReinstatementEligibility
{
    /// <summary>
    /// Reinstatement Eligibility Response
    /// </summary>
    public class ReinstatementEligibilityResponse
    {
        public List<string> Messages { get; set; }
        public bool IsSuccessful { get; set; }
        public ReinstatementDetails Value { get; set; }
    }

    /// <summary>
    /// Reinstatement Details
    /// </summary>
    public class ReinstatementDetails
    {
        public List<string> ReinstatementMessages { get; set; }
        public bool IsEligible { get; set; }
        public bool Enabled { get; set; }
        public bool FlatCancelPaymentAvailable { get; set; }
        public bool ReinstateWithLapse { get; set; }
        public bool ReinstateWithoutLapse { get; set; } 
        /// <summary>
        /// Both amounts are decimal, whereas ReinstatementInfo.AmountDue is a string, so copying
        /// between the two shapes needs formatting or parsing.
        /// </summary>
        public decimal AmountDue { get; set; }
        public decimal AmountDueForReinstatement { get; set; }
        public string Transcode { get; set; }
        public bool WithLapse { get; set; }
        public string AMEReinstatementMessage { get; set; }
        public bool HasCancelledAME { get; set; }
        public int ReinstatementEligibilityDays { get; set; }
        public ModToModReinstatementEligibilityInfo ModToModReinstatementEligibility { get; set; }
    }

    /// <summary>
    /// Mod To Mod Reinstatement Eligibility
    /// </summary>
    public class ModToModReinstatementEligibilityInfo
    {
        public bool CanReinstateBoth { get; set; }
        public decimal ExpiredAmountDue { get; set; }
        public int ExpiredPolicyID { get; set; }
        public List<string> ExpiredMessages {  get; set; }
        public bool ExpiredIsCancelled { get; set; }
        /// <summary>
        /// Non-nullable, so a payload without a cancel date leaves DateTime.MinValue rather than
        /// null; the same holds for RenewalCancelDate.
        /// </summary>
        public DateTime ExpiredCancelDate { get; set; }
        public decimal RenewalAmountDue { get; set; }
        public int RenewalPolicyID { get; set; }
        public List<string> RenewalMessages { get; set; }
        public bool RenewalIsCancelled { get; set; }
        public DateTime RenewalCancelDate { get; set; }
        public bool IsCurrentPolicyExpired { get; set; }
        public decimal AmountDue { get; set; }
        public string ModToModMessage { get; set; }
    }
}
