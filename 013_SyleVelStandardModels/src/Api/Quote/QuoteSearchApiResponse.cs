/*
 * One quote search hit, with ids, product, agent, channel, site, effective date, the named insured
 * Person and costs.
 */
using SyleVel.Standard.Models.Common;

using System;
using System.Collections.Generic;

namespace SyleVel.Standard.Models.Api.Quote
{
    public class QuoteSearchApiResponse
    {
        public int AgentId { get; set; }

        public decimal Cost { get; set; }

        public DateTime EffectiveDate { get; set; }

        public string DistributionChannel { get; set; }

        public Person NamedInsured { get; set; }

        public string PolicyNumber { get; set; }

        public string Product { get; set; }

        public int QuoteNumber { get; set; }

        public string Site { get; set; }

        public string SubProduct { get; set; }

        public string UserType { get; set; }

        /// <summary>
        /// Holds a cost per string key next to the single Cost; nothing here keeps the two
        /// consistent.
        /// </summary>
        public IDictionary<string, decimal> ProductCosts { get; set; }
    }
}
