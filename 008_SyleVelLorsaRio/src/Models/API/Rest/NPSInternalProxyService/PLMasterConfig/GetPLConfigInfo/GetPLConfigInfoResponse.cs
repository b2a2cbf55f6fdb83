/*
 * Describes the reply of a configuration lookup. GetPLConfigInfoResponse wraps a success flag and
 * messages around a PLConfigInfo. PLConfigInfo repeats the product, version, state, firm and date
 * keys and holds a PLConfigValues with the settings themselves. The classes only hold values;
 * nothing here computes or checks anything.
 */
using System;
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.PLMasterConfig.GetPLConfigInfo
{
    public class GetPLConfigInfoResponse
    {
        #region  Public Properties
        public bool IsSuccessful { get; set; }
        public List<string>? Messages { get; set; }
        public PLConfigInfo? Value { get; set; }
        #endregion Public Properties
    }

    public class PLConfigInfo 
    {
        public string? Product { get; set; }
        public string? ProductVersion { get; set; }
        public string? State { get; set; }
        public int FirmId { get; set; }
        /// <summary>
        /// Unlike the nullable LookupDate on the request, this one is a plain DateTime, so an unset
        /// value reads as DateTime.MinValue rather than null.
        /// </summary>
        public DateTime LookupDate { get; set; }
        public PLConfigValues? ConfigurationValues { get; set; }
    }

    /// <summary>
    /// Nullable members can report unset separately from false or an empty date, while plain bool
    /// and int members read false and 0 when unset.
    /// </summary>
    public class PLConfigValues 
    {
        public DateTime? EffectiveDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public bool? LockOnBind { get; set; }
        public bool? NCIsForRating { get; set; }
        public bool? NCIsForTiering { get; set; }
        public DateTime? CVCPCreditDate { get; set; }
        public bool MVRYearsExperience { get; set; }
        public bool UseSettlementOption { get; set; }
        public bool AllowsEPostingForms { get; set; }
        public DateTime? EPostingEffectiveDate { get; set; }
        public int EPostingArchivalYears { get; set; }
        public bool AllowAgencyEsign { get; set; }
        public bool CVUseLite { get; set; }
        public bool AllowTorrentFlood { get; set; }
        public bool AllowAgencySelfServEndorsement { get; set; }
        public DateTime? DHIReportDate { get; set; }
        public DateTime? DHIPrescreenDate { get; set; }
        public DateTime? DHIReportRENDate { get; set; }
        public DateTime? DHIPrescreenRENDate { get; set; }
        public bool BindOnline { get; set; }
        public bool CombinedBilling { get; set; }
        public string? BundlingCode { get; set; }
    }

}
