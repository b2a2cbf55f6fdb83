/*
 * Describes one additional product for billing: text, premium as text, chosen option, image and
 * PDF links, and display order. AvailableLimits is a sequence of pair lists, one level deeper than
 * in AdditionalCoverage.
 */
using System.Collections.Generic;

namespace SyleVel.LorsaRio.Models.BusinessEntity.Quote.Rate
{
    public class AdditionalProducts
    {
        public string Description { get; set; }

        public string TotalPremium { get; set; }

        public string ID { get; set; }

        public string SelectedOption { get; set; }

        public IEnumerable<List<KeyValuePair<string, string>>> AvailableLimits { get; set; }

        public string ImagePath { get; set; }

        public string PDFURL { get; set; }

        public string Heading { get; set; }

        public string Information { get; set; }

        public int DisplayOrder { get; set; }
    }
}
