using System;

namespace SyleVel.LorsaRio.Models.API.Rest.NPSInternalProxyService.PLMasterConfig.GetPLConfigInfo
{
    /// <summary>
    /// Requests for GetPLConfigInfo
    /// </summary>
    public class GetPLConfigInfoRequest
    {
        #region  Public Properties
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
        /// Firm ID Incremental (Client provided; not NPS sourced).
        /// </summary>
        public int FirmId { get; set; }

        /// <summary>
        /// If supplied, look up configurations for policies active on LookupDate.
        /// </summary>
        public DateTime? LookupDate { get; set; }
        #endregion Public Properties
    }
}
