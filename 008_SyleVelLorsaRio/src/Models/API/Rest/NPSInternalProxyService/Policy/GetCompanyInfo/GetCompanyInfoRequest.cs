using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.Policy.GetCompanyInfo
{
    /// <summary>
    /// Request for GetCompanyInfo
    /// </summary>
    public class GetCompanyInfoRequest
    {
        #region  Public Properties
        /// <summary>
        /// Firm ID Incremental (Client provided; not NPS sourced).
        /// </summary>
        public int FirmId { get; set; }

        /// <summary>
        /// Product will always be in all caps; HAB, PPA, RV, MSA, MC, CYCLE, PRL
        /// </summary>
        public string? Product { get; set; }

        /// <summary>
        /// Product version will always be in all caps.
        /// </summary>
        public string? ProductVersion { get; set; }

        /// <summary>
        /// State is 2-character uppercase alphabetic and can be: AL, AR, AZ, CA, CO, FL, GA, IA, ID, IN, KS, KY, LA, MD, MI, MN, MO, MS, MT, NC, NM, NV, OH, OK, OR, PA, SC, TN, TX, UT, VA, WA, WV
        /// </summary>
        public string? State { get; set; }

        /// <summary>
        /// Optional - Format should be YYYY-MM-DD
        /// </summary>
        public DateTime? EffectiveDate { get; set; }

        #endregion Public Properties
    }
}
