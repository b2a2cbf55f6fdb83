/*
 * Holds a product's line of business, processing fee and premium, and checks its member list
 * without throwing when the line of business or the list is missing. The upsert request pairs each
 * member's data with an action type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Coverages
{
    public class QuoteTMedData
    {
        public int TermLength;
        public string TMedProcessingFee { get; set; }
        public QuoteLineOfBusiness TMedLob { get; set; }
        public string TotalPremium { get; set; }
        public bool IsProductLoaded { get; set; }
        public bool HasMember => TMedLob?.Members?.Any() == true;
        /// <summary>
        /// False when TMedLob or Members is null or the list is empty. A member whose Relationship
        /// is null makes this check throw.
        /// </summary>
        public bool HasPrimaryMember => TMedLob?.Members?.Any(member => member.Relationship.Equals("Primary", StringComparison.OrdinalIgnoreCase)) == true;
        public QuoteTMedData()
        {

        }
    }

    public class QuoteTMedUpsertRequest
    {
        public string SelectedCoverage { get; set; }
        public List<TMedMemberHandler> TMedMemberList { get; set; }
    }
    public class TMedMemberHandler
    {
        public string ActionType { get; set; }
        public TMedMemberData? MemberData { get; set; }
    }
}
